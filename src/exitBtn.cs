using UnityEngine;

public class exitBtn : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void OnMouseDown( ) {
		
		// Application.Quit has no effect inside the editor.
		Application.Quit();
}
}
