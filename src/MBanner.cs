/*
 * Sizes the banner from the shorter screen side at a 320:50 ratio, so a side of 720 gives 112.5.
 * Both sizes stay zero until resize runs.
 */
using UnityEngine;

public class MBanner  {

	private static float _width = 0;
	private static float _height = 0;
	
	public static float width {
		get { return _width; }
	}
	
	public static float height {
		get { return _height; }
	}
	
	public static void resize(){
		
		_width = Mathf.Min(Screen.width,Screen.height);
		_height = _width*50/320;
	}
}
