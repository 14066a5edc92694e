using UnityEngine;

/// <summary>
/// Adds no behaviour of its own to Button.
/// </summary>
public class empBtn : Button {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
