using UnityEngine;

public class backToPreMenu : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	
	// Update is called once per frame
	void Update (){
	
		 // GetKeyUp fires once per release, so one press loads once.
		 if (Input.GetKeyUp(KeyCode.Escape))
		{
			Application.LoadLevel("preMenu");
			print("back");
			
		}
		
	}
}
