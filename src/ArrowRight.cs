/*
 * Steps forward through the chosen character's drawing steps and keeps itself and the paired left
 * arrow shown or hidden to match Constants.step.
 */
using UnityEngine;

public class ArrowRight : Arrow {

	public Arrow arrowLeft;
	private bool clickAllowed = true;

	// Use this for initialization
	void Start () {
		updateVisibility();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void OnMouseDown(){
		Constants.step++;
		updateVisibility();
		((ArrowLeft)arrowLeft).updateVisibility();
		base.OnMouseDown();
	}
	
	public void updateVisibility() {
		// Shown and clickable only while step is below steps[choise]; with every entry 2, it shows
		// only at step 1.
		changeVisibilityArrow(Constants.step < Constants.steps[Constants.choise]);
		collider.enabled = Constants.step < Constants.steps[Constants.choise];
    }
}
