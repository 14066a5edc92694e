using UnityEngine;

public class backBtn : Button {
	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Needs a collider; the "Menu" scene must be in the build.
	/// </summary>
	public void OnMouseDown( ) {
		
		Application.LoadLevel("Menu");
}
}
