using UnityEngine;

public class resMenu : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
		// Read in Start, after back.Awake has set the flag.
		if(back.resolutionIphone){
			GameObject.Find("panel").transform.localPosition = new Vector2(-0.48f, -6.20f);
			}
	}
	
	
	// Update is called once per frame
	void Update ()  {
	
	}
}
