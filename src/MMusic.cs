/*
 * Keeps one music player per GameObject name across scene loads and applies one shared volume to
 * all of them.
 */
using UnityEngine;
using System.Collections;

public class MMusic : MonoBehaviour {
	public static Hashtable musics;
	private static float _volume;
	
	public static float volume {
		get{
			return _volume;
		}
		set{
			_volume = value;
			if (musics != null) {
				foreach(MMusic p in musics.Values) {
					p.audio.volume = _volume;
				}
			}
		}
	}
	
	void Awake() {
		if (musics == null) {
			musics = new Hashtable();
		}	
		
		audio.volume = _volume;
		// A second object with an already registered name is stopped and destroyed, so returning
		// to a scene does not start a duplicate track.
		if (!musics.ContainsKey(name)) {
			
			musics.Add(name,this);
			DontDestroyOnLoad(this);
		} else {
			
			audio.Stop();
			Destroy(gameObject);
		}
	}
	
	public void play() {
		audio.Play ();
	}
	
	public static void stop(string name) {
		foreach(MMusic p in musics.Values) {
			if (p.gameObject.name == name) {
				
				p.audio.Stop();
				return;
			}
		}
	}
	
	public static void stopAll() {
		foreach(MMusic p in musics.Values) {
			
			p.audio.Stop();
		}
	}
}
