/*
 * Hides the game controls while the button is held so a screenshot shows only the drawing. On
 * press it deactivates the buttons and colour menus, pushes the save button to z -500, writes a
 * screenshot named with Time.time and resets step. On release it restores each object and puts the
 * button back at z -5.
 */
using UnityEngine;

public class SaveButton : Button {
	public Texture2D texture;
	public GameObject btnMenu;
	public GameObject btnSave;
	public GameObject btnClear;
	public GameObject btnVolume;
	public GameObject btnEraser;
	public GameObject btnBrush;
	public GameObject btnSize;
	public GameObject colorMenu;	
	public GameObject colorMenu1;


	// Use this for initialization
	void Start () {
		// These lookups fill the public fields by scene object name at start, replacing any
		// inspector values.
		btnMenu = GameObject.Find("menu");
		btnSave = GameObject.Find("save");
		btnClear = GameObject.Find ("clear");
		btnVolume = GameObject.Find("soundBtn");
		btnEraser = GameObject.Find ("eraser");
		btnBrush = GameObject.Find ("pen");
		btnSize = GameObject.Find ("size");
		colorMenu = GameObject.Find ("ColorPicker");
		colorMenu1 = GameObject.Find ("picker");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	new public void OnMouseDown() {
		base.OnMouseDown ();
		btnMenu.active = false;
		btnClear.active = false;
		btnVolume.active = false;
		btnEraser.active = false;
		btnBrush.active = false;
		btnSize.active = false;
		colorMenu1.active = false;
		// Moves only the depth, keeping x and y.
		btnSave.transform.position = new Vector3 (btnSave.transform.position.x, btnSave.transform.position.y, -500);
		colorMenu.active = false ;
		// The file name includes Time.time, so each press writes a new file.
		Application.CaptureScreenshot("../../../../DCIM/Camera/screenshot" + Time.time + ".png");
		// Resets the tutor step to 1 after the capture call.
		Constants.step = 1;
	}
	new public void OnMouseUp() {
		base.OnMouseUp ();
		print ("tyrtyrty11");
		btnMenu.active = true;
		// Restores the depth to -5, while x and y stay as they were.
		btnSave.transform.position = new Vector3 (btnSave.transform.position.x, btnSave.transform.position.y, -5);
		colorMenu.active = true ;
		btnClear.active = true;
		btnVolume.active = true;
		btnEraser.active = true;
		btnBrush.active = true;
		btnSize.active = true;
		colorMenu1.active = true;
	}
}
