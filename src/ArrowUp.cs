/*
 * Mirrors the down arrow: each press runs the base arrow handling, then lowers the panel by 15
 * world units while the highest entry's top edge lies above the visible world area.
 */
using UnityEngine;

public class ArrowUp : MenuArrow {
	
	
	public CMenuElement highest;
	public GameObject panel;
	public MUIComponent titleBack;
	private bool resTrue;
	private float stepUp;
	// Use this for initialization
	void Start () {
		resTrue= back.resolutionIphone;
		if (resTrue)
		{
			stepUp = 2.82f;
		}
		else
		{
			stepUp = 2f;
		}
		// Logs the x scale of the object named "Back" once at start.
		print(GameObject.Find("Back").transform.localScale.x);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void OnMouseDown(){
		base.OnMouseDown();
		// The top edge is y plus half the height; for example, y 8 and height 4 give 10, which is
		// compared with yMax.
		if (highest.y + highest.height/2 > MApplication.instance.worldViewArea.yMax)
		{
			Vector3 vector=panel.transform.position;
			vector.Set(vector.x, vector.y - 15,vector.z);
			panel.transform.position = vector;
		}

	}
}
