using UnityEngine;

public class ArrowLeft : Arrow {

	public Arrow arrowRight;
	private bool clickAllowed;

	// Use this for initialization
	void Start () {
		updateVisibility();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void OnMouseDown(){
		Constants.step--;
		updateVisibility();
		((ArrowRight)arrowRight).updateVisibility();
		base.OnMouseDown();
	}
	
	/// <summary>
	/// Hidden and unclickable at step 1, so this arrow never takes the step below 1.
	/// </summary>
	public void updateVisibility() {
		changeVisibilityArrow(Constants.step > 1);
		collider.enabled = Constants.step > 1;
    }
}
