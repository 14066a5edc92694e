/*
 * A button that toggles its slider between two heights on each press: sliderY, and 20 units above
 * it. onBack raises the slider only when it is lowered and returns whether it did so.
 */
using UnityEngine;

public class WidthButton : Button {
	public MSlider slider;
	private float sliderY;
	
	
	void Start () {
	OnResize();
		sliderY = y - height*2.5f+slider.height+4; 
		slider.y = sliderY + 20;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void OnMouseDown(){
		base.OnMouseDown();
		slider.y = slider.y == sliderY?sliderY + 20:sliderY;
	}
	
	public bool onBack(){
		if(slider.y == sliderY) {
			slider.y = sliderY + 20;
			return true;
		}
		return false;
	}
}
