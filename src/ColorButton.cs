using UnityEngine;

/// <summary>
/// Adds nothing to Button; a click only plays the tap sound.
/// </summary>
public class ColorButton : Button {

	// Use this for initialization



    void Start()
    {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
