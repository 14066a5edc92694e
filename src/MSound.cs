using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Sound effect source; all instances share one volume.
/// </summary>
public class MSound : MonoBehaviour {
	
	public static List<MSound> sounds;
		
	private static float _volume;
	
	public static float volume {
		get{
			return _volume;
		}
		set{
			_volume = value;
			if (sounds != null) {
				foreach(MSound p in sounds) {
					p.audio.volume = _volume;
				}
			}
		}
	}
	
	void Awake() {
		if (sounds == null) {
			sounds = new List<MSound>();
		}
		// Takes the shared volume at once so sounds made after muting stay silent.
		audio.volume = _volume;
		
		if (sounds.Contains(this) == false) {
			
			sounds.Add(this);
		} 
	}
	
	public void play() {
		audio.Play ();
		// Int range is upper-exclusive, so 1 to 3. Swaps the clip on "tap" after playing, so the
		// new one plays next time.
		int shotNumber = Random.Range(1,4);

		GameObject.Find ("tap").GetComponent<AudioSource>().clip = Resources.Load("sounds/shot" + shotNumber) as AudioClip;
	}
	
	public void stop() {
		audio.Stop ();
	}
	
	public static void stop(string name) {
		foreach(MSound p in sounds) {
			if (p.gameObject.name == name) {
				p.audio.Stop();
				return;
			}
		}
	}
	public static void stopAll() {
		foreach(MSound p in sounds) {

			p.audio.Stop();
		}
	}
	
	/// <summary>
	/// Removal keeps the static list free of destroyed objects.
	/// </summary>
	void OnDestroy() {
		sounds.Remove (this);
	}
}
