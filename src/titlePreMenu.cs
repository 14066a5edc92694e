using UnityEngine;

public class titlePreMenu : MScene {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Needs a collider; clicking loads "Menu".
	/// </summary>
	void OnMouseDown(){
		print("tyut");
		Application.LoadLevel("Menu");
		
		}
}
