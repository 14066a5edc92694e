/*
 * Scene that closes the application when the Escape or Android back key is released.
 */
using UnityEngine;

public class preMenu : MScene {


	void Update () {
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			Application.Quit();
			print ("22222222222222");
	}
	}
}
