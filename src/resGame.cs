/*
 * When back.resolutionIphone is set, resets the tutor and draw objects to their parent's origin at
 * unit scale. It stacks six buttons down the top-right corner, 10 px in from the right edge and 90
 * to 660 px down, and destroys the save object. All of this is repeated every frame, with each
 * object looked up by name each time.
 */
using UnityEngine;

public class resGame : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	
	void Update ()  {
		if(back.resolutionIphone){
			// Each of these names must exist while the flag is set, since the Find result is used
			// without a null check.
			GameObject.Find("tutor").transform.localPosition = new Vector2(0f, 0f);
			GameObject.Find("draw").transform.localPosition = new Vector2(0f, 0f);
			GameObject.Find("tutor").transform.localScale = new Vector2(1f, 1f);
			GameObject.Find("draw").transform.localScale = new Vector2(1f, 1f);
			
			// Only the alignment fields change here. A button moves only when its OnResize runs,
			// for example in its Start or through setAligment.
			GameObject.Find("soundBtn").GetComponent<MButton>().aligment = MUIComponent.AligmentType.TOP_RIGHT;
			GameObject.Find("picker").GetComponent<MButton>().aligment = MUIComponent.AligmentType.TOP_RIGHT;
			GameObject.Find("clear").GetComponent<MButton>().aligment = MUIComponent.AligmentType.TOP_RIGHT;
			GameObject.Find("eraser").GetComponent<MButton>().aligment = MUIComponent.AligmentType.TOP_RIGHT;
			GameObject.Find("size").GetComponent<MButton>().aligment = MUIComponent.AligmentType.TOP_RIGHT;
			GameObject.Find("pen").GetComponent<MButton>().aligment = MUIComponent.AligmentType.TOP_RIGHT;
			
			// The negative y padding moves each button down from the top edge: 90 for sound, then
			// 300 to 660 in steps of 90 for the rest.
			GameObject.Find("soundBtn").GetComponent<MButton>().aligmentPadding = new Vector2(-10, -90);
			GameObject.Find("picker").GetComponent<MButton>().aligmentPadding = new Vector2(-10, -300);
			GameObject.Find("clear").GetComponent<MButton>().aligmentPadding = new Vector2(-10, -390);
			GameObject.Find("eraser").GetComponent<MButton>().aligmentPadding = new Vector2(-10, -480);
			GameObject.Find("size").GetComponent<MButton>().aligmentPadding = new Vector2(-10, -570);
			GameObject.Find("pen").GetComponent<MButton>().aligmentPadding = new Vector2(-10, -660);
			
			Destroy(GameObject.Find("save"));
		}
	}
}
