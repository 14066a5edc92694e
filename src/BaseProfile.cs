/*
 * Persists player settings and progress in Unity PlayerPrefs, one key per property. On the first
 * read of a missing key, each getter writes a default and flushes it to disk: sound and music on,
 * volumes 1.0, score and gold 0. Each setter writes and flushes at once through save. Nothing is
 * cached, so every read goes to PlayerPrefs.
 */
using UnityEngine;

public class BaseProfile  {

	/// <summary>
	/// maxLevels is a plain field and is not stored in PlayerPrefs.
	/// </summary>
	public int maxLevels = 20;
	public bool isSound {
		get {
			if (!PlayerPrefs.HasKey("isSound")) {
				PlayerPrefs.SetInt("isSound",1);
				save ();
			}
			
			// Flags are stored as 1 or 0, and any stored number other than 1 reads as false.
			return PlayerPrefs.GetInt("isSound")==1;
		}
		set {
			PlayerPrefs.SetInt("isSound",value?1:0);
			save ();
		}
	}
	
	public bool isMusic {
		get {
			if (!PlayerPrefs.HasKey("isMusic")) {
				PlayerPrefs.SetInt("isMusic",1);
				save ();
			}
			
			return PlayerPrefs.GetInt("isMusic")==1;
		}
		set {
			PlayerPrefs.SetInt("isMusic",value?1:0);
			save ();
		}
	}
	
	public float soundVolume {
		get {
			if (!PlayerPrefs.HasKey("soundVolume")) {
				PlayerPrefs.SetFloat("soundVolume",1.0f);
				save ();
			}
			
			return PlayerPrefs.GetFloat("soundVolume");
		}
		set {
			PlayerPrefs.SetFloat("soundVolume",value);
			save();
		}
	}
	
	public float musicVolume {
		get {
			if (!PlayerPrefs.HasKey("musicVolume")) {
				PlayerPrefs.SetFloat("musicVolume",1.0f);
				save ();
			}
			
			return PlayerPrefs.GetFloat("musicVolume");
		}
		set {
			PlayerPrefs.SetFloat("musicVolume",value);
			save();
		}
	}

	public int score {
		get {
			if (!PlayerPrefs.HasKey("score")) {
				PlayerPrefs.SetInt ("score",0);
				save ();
			}
			
			return PlayerPrefs.GetInt("score");
		}
		set {
			PlayerPrefs.SetInt("score",value);
			save ();
		}
	}
	
	public int gold {
		get {
			if (!PlayerPrefs.HasKey("gold")) {
				PlayerPrefs.SetInt ("gold",0);
				save ();
			}
			
			return PlayerPrefs.GetInt("gold");
		}
		set {
			PlayerPrefs.SetInt("gold",value);
			save ();
		}
	}
	
	public void save() {
		PlayerPrefs.Save ();
	}
}
