using UnityEngine;

public class Arrow : MUIComponent {

	public BoxCollider2D collider;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void changeVisibilityArrow(bool isVisible) {
		renderer.enabled = isVisible;
    }

    public Tutor tutor;
	/// <summary>
	/// Subclasses change Constants.step before calling this, so the tutor sees the new step.
	/// </summary>
	public void OnMouseDown(){
		((GameObject.Find("tap").GetComponent(typeof(MSound))) as MSound).play ();
		tutor.step();
		
	}
}
