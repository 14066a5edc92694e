using UnityEngine;

public class EraseButton : Button {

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
	new public void OnMouseDown(){
		// Lifts the width slider by 50 when its y sits below 10, before switching to erase mode.
		if (sizeTrue1.y < 10) {
			print (sizeTrue1.y);
			sizeTrue1.y += 50;}
		base.OnMouseDown();
        draw.eraseMode();
	}
}
