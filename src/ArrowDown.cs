/*
 * Scrolls a menu panel: each press runs the base arrow handling, then moves the panel up by 15
 * world units if the lowest entry's bottom edge is still below the visible world area.
 */
using UnityEngine;

public class ArrowDown : MenuArrow {

	public CMenuElement lowest;
	private bool resTrue;
	private float stepDwn;
	public GameObject panel;


	
	// Use this for initialization
	void Start () {
		resTrue= back.resolutionIphone;
		if (resTrue)
		{
			stepDwn = 2.82f;
		}
		else
		{
			stepDwn = 2f;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void OnMouseDown(){
		base.OnMouseDown();
		// The bottom edge is y minus half the height; for example, y -9 and height 4 give -11,
		// which is compared with yMin.
		if (lowest.y - lowest.height/2 < MApplication.instance.worldViewArea.yMin)
		{
			Vector3 vector=panel.transform.position;
			vector.Set(vector.x, vector.y + 15,vector.z);
			panel.transform.position = vector;
		}
	}
}
