/*
 * Lazily created singleton holding the level list, the saved profile and the screen layout. The
 * constructor loads levels from the "xml/levels" resource and pushes the stored volumes into
 * MSound and MMusic. The first instance access then runs resize, which sets the camera and the
 * world rectangle that scenes lay out against.
 */
using UnityEngine;

public class MApplication  {

	private static MApplication _instance = null;

	// рекомендовано сделать приватным конструктор класса
	// потому что по умолчанию конструктор открыт
	private MApplication() {
		levelsInfo = new LevelsInfo ("xml/levels");
		profile = new BaseProfile ();
		MSound.volume = profile.soundVolume;
		MMusic.volume = profile.musicVolume;
	}

	public static MApplication instance {
		get {
			if (_instance == null) {
				_instance = new MApplication();
				// resize runs after _instance is assigned, so its own read of instance returns
				// this object instead of building another.
				_instance.resize();
			}
			return _instance;
		}
	}
	
	public int currentLevel;
	private LevelsInfo levelsInfo;
	public BaseProfile profile;
	public bool hasBanner;

	public Rect viewArea = new Rect();
	public Rect worldViewArea = new Rect();
	
	public float appWidth = 0;
	public float appHeight = 0;
	public float scaleFactor = 1.0f;

	
	public LevelInfo currentLevelInfo {
		get {
			if (currentLevel >= 0 && currentLevel < levelsInfo.levels.Count) {
				return levelsInfo.levels[currentLevel];
			}
			
			return null;
		}
	}
	
	public void resize() {
		if (hasBanner) {   // размер баннера стал известен только после инициализации приложения
			MBanner.resize();
		}
		
		// Screen y grows upward, so the banner strip at the bottom is left out of the view area.
		viewArea.Set(0,hasBanner?MBanner.height:0,Screen.width,Screen.height-(hasBanner?MBanner.height:0));
	
		if (Screen.width > Screen.height) {
			appWidth = 1280;
			appHeight = 720;
		} else {
			appWidth = 720;
			appHeight = 1280;
		}
		// A 1280x720 landscape screen without a banner gives a scaleFactor of 1, and a 1920x1080
		// screen gives 1.5.
		scaleFactor = Mathf.Max(viewArea.width/appWidth,viewArea.height/appHeight);

				
		// Half the camera height is 0.005 of the design height: 3.6 world units in landscape (720)
		// and 6.4 in portrait (1280).
		Camera.main.orthographicSize = 0.005f*instance.appHeight;
		
		Vector3 worldScreen1 = Camera.main.ScreenToWorldPoint(new Vector3(viewArea.x,viewArea.y,0));
		Vector3 worldScreen2 = Camera.main.ScreenToWorldPoint(new Vector3(viewArea.xMax,viewArea.yMax,0));
		
		worldViewArea.Set(worldScreen1.x,worldScreen1.y,worldScreen2.x-worldScreen1.x,worldScreen2.y-worldScreen1.y);
	}
}
