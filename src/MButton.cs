using UnityEngine;

/// <summary>
/// Button scaling on press and firing delegates.
/// </summary>
public class MButton : MUIComponent {

	public delegate void Func(MButton target);
	public Func onClick;
	public Func onDown;

	// Use this for initialization
	void Start () {
		BoxCollider2D b = GetComponent (typeof(BoxCollider2D)) as BoxCollider2D;
		// Fits the collider to the button size once, at start.
		b.size = new Vector2 (width, height);
	}
	
	void OnMouseDown () {
		// Shrinks to 0.6 on press; release sets 0.8, not the prior scale.
		scaleX = scaleY = 0.6f;
	
		if (onDown != null) {
			onDown(this);
		}
	}
	
	void OnMouseUp () {
		scaleX = scaleY = 0.8f;
		if (onClick != null) {   // делегаты объединят компоненты не по имени, а по поведению
			onClick(this);
		}
	}
}
