using UnityEngine;

public class Button : MUIComponent {

	public Drawing draw;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Every button plays the shared tap sound; subclasses reach it through base.
    /// </summary>
    public void OnMouseDown()
    {
        print("down");
        ((GameObject.Find("tap").GetComponent(typeof(MSound))) as MSound).play();
    }
    public void OnMouseUp()
    {
        print("up");
    }
}
