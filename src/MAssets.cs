/*
 * Loads textures from Resources by path on first request and returns the cached object on later
 * calls with the same key.
 */
using UnityEngine;
using System.Collections.Generic;

public class MAssets  {
	
	private static Dictionary<string,Texture2D> textures;
	
	public static Texture2D getTexture(string key) {
		if (textures == null) {
			
			textures = new Dictionary<string, Texture2D>();
		}
		
		if (!textures.ContainsKey(key)) {
			
			textures.Add(key,(Texture2D)Resources.Load(key));
		}
		
		return textures[key];
	}
}
