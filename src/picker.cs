using UnityEngine;

public class picker : MonoBehaviour {
	
	/// <summary>
	/// Static, so shared by all instances and kept across scene loads.
	/// </summary>
	public static bool pickerEnabled;
	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
	
		
	}
	
	
	/// <summary>
	/// Each release flips the eyedropper on or off.
	/// </summary>
	void OnMouseUp(){
		
		if(pickerEnabled) {
			pickerEnabled = false;
			}else{
				pickerEnabled = true;
				}
		
		
		print(pickerEnabled);
		
		}
}
