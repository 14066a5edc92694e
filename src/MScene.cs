/*
 * Base class for scenes. On Start it lays out the background and UI for the current screen; each
 * frame it calls OnUpdate, and OnBackClick when Escape is pressed. OnGUI watches the screen size,
 * lays everything out again when it changes, and draws the banner strip when enabled. Subclasses
 * hook in through InitGui, OnResize, OnUpdate and OnBackClick.
 */
using UnityEngine;

public class MScene : MonoBehaviour  {
	
	private Vector2 screenSize;
	public GameObject back;
	public GameObject res;
	
	public bool resTrue;
	void  Awake () {
	}
	
	// Use this for initialization
	void Start () {
		res = GameObject.Find ("Back");
		

		screenSize = new Vector2();
		
		
		InitGui ();
		// The base InitGui already runs resize, so the base layout runs twice on start; an
		// override that skips base.InitGui still gets this pass.
		resizeBase ();
	}
	
	protected virtual void  InitGui () {
		resize ();
	}
	
	protected virtual void OnResize() {
		
	}
	
	protected virtual void OnBackClick()
	{
		
	}
	void Update () {
		OnUpdate ();
		if (Input.GetKeyDown (KeyCode.Escape)) {
			OnBackClick ();
		}

	}
	
	// все будем запускать из этого метода
	protected virtual void OnUpdate () {
		
	}
	

	void OnGUI () {

		if (screenSize.x != Screen.width || screenSize.y != Screen.height) {
						resize ();
				}

				if (MApplication.instance.hasBanner) {
						// GUI coordinates start at the top of the screen, so this rectangle places
						// the banner along the bottom edge.
						GUI.DrawTexture (new Rect (0, Screen.height - MBanner.height, Screen.width, MBanner.height), MAssets.getTexture ("banner/banner"));
				}
		}
	
	
	// при изменении размеров
	void resize() {
		resizeBase ();
		OnResize ();
	}
	
	private void resizeBase() {
		MApplication.instance.resize ();
		screenSize.Set (Screen.width, Screen.height);
		
		// конечная формула, как правильно задать фон
		if (back != null)
		{
			MSprite b = back.GetComponent (typeof(MSprite)) as MSprite;
			b.scaleX = 1.0f;
			b.scaleY = 1.0f;	
			// The larger of the two ratios makes the background cover the whole world view in both
			// directions, cropping the longer side.
			b.scaleX = b.scaleY = Mathf.Max(MApplication.instance.worldViewArea.width/b.width, MApplication.instance.worldViewArea.height/b.height);
			b.x = MApplication.instance.worldViewArea.x + MApplication.instance.worldViewArea.width * 0.5f;
			b.y = MApplication.instance.worldViewArea.y + MApplication.instance.worldViewArea.height * 0.5f;
		}

		
		resizeGUI ();
	}
	
	private void resizeGUI ()
	{

		MUIComponent[] objs = FindObjectsOfType (typeof(MUIComponent)) as MUIComponent[];
		
		foreach (MUIComponent obj in objs) {
			obj.OnResize ();
		}
	}

	public void distribToLayer()
	{
		MUIComponent[] elements = FindObjectsOfType (typeof(MUIComponent)) as MUIComponent[];

		foreach (MUIComponent element in elements) {
			element.gameObject.renderer.sortingLayerName = "ui";
				}
		back.renderer.sortingLayerName = "back";
	}

	public MButton getButton (string name) {

		return GameObject.Find (name).GetComponent (typeof(MButton)) as MButton;
	}

	public MLabel getLabel (string name) {
				
				return GameObject.Find (name).GetComponent (typeof(MLabel)) as MLabel;
	}
	
	public MSprite getSprite (string name) {
		
		return GameObject.Find (name).GetComponent (typeof(MSprite)) as MSprite;
	}
	
	public MSound getSound (string name) {
		
		return GameObject.Find (name).GetComponent (typeof(MSound)) as MSound;
	}

}
