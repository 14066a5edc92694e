using UnityEngine;

public class ClearButton : Button {

	public GameObject sizeTrue;
	public MSlider sizeTrue1;
	// Use this for initialization
	void Start () {
		sizeTrue = GameObject.Find("size");
	}
	
	// Update is called once per frame
	void Update () {
		sizeTrue1 = sizeTrue.GetComponent<WidthButton>().slider;
	}
	public Tutor tutor;
    new public void OnMouseDown()
    {
		if (sizeTrue1.y < 10) {
			print (sizeTrue1.y);
			sizeTrue1.y += 50;}
		base.OnMouseDown();
        draw.clearTexture();
		// Resets to step 1 before stepping the tutor, then refreshes both arrows so the left one
		// hides and the right one shows again.
		Constants.step = 1;
		tutor.step();
		((GameObject.Find("arrow_left").GetComponent(typeof(ArrowLeft))) as ArrowLeft).updateVisibility();
		((GameObject.Find("arrow_right").GetComponent(typeof(ArrowRight))) as ArrowRight).updateVisibility();

    }
}
