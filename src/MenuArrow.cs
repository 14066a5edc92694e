using UnityEngine;

/// <summary>
/// Arrow that plays the "tap" sound when pressed.
/// </summary>
public class MenuArrow : MUIComponent {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnMouseDown()
	{
		// Needs an object named "tap" with an MSound component.
		MSound tapSound = GameObject.Find ("tap").GetComponent (typeof(MSound)) as MSound;
		tapSound.play ();
	}
}
