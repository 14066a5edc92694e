/*
 * In Awake, picks the background sprite from the screen's width-to-height ratio. It also records
 * in the static resolutionIphone flag which layout other scripts should use. Landscape bands load
 * the 1280 or 1024 images and portrait bands load the P variants. A ratio outside every band keeps
 * the current sprite and the flag's earlier value.
 */
using UnityEngine;

public class back : MonoBehaviour {
float perSize;
float height;
float width;
public static bool resolutionIphone;
public bool resolutionIphone1;
	// Use this for initialization
	void Awake () {

		height = Screen.height;
		width = Screen.width;
		SpriteRenderer sprite =  GetComponent(typeof(SpriteRenderer)) as SpriteRenderer;
	
		perSize = width/height;
		
		print(perSize);
		// Roughly 16:9 landscape: 1280 by 720 gives about 1.777.
		if ( perSize  >1.76f && perSize <1.78f ) {
			resolutionIphone = false;
			resolutionIphone1 = false;
			sprite.sprite = Resources.Load("img/otherImg/back_1280",typeof(Sprite)) as Sprite;
			
			
			
		}else if(perSize > 1.32f && perSize < 1.34f)	{
			resolutionIphone = true;
			resolutionIphone1 = true;
			sprite.sprite = Resources.Load("img/otherImg/back_1024",typeof(Sprite)) as Sprite;
			
		}
		
		
		else if ( perSize  >0.50f && perSize <0.649f ) {
			// The instance field resolutionIphone1 is set only in the two landscape bands.
			resolutionIphone = false;
			sprite.sprite = Resources.Load("img/otherImg/back_1280P",typeof(Sprite)) as Sprite;
			
			
			
		}else if(perSize > 0.65f && perSize < 0.80f)	{
			resolutionIphone = true;

			sprite.sprite = Resources.Load("img/otherImg/back_1024P",typeof(Sprite)) as Sprite;
			
		}
		print(resolutionIphone);
	
		
	}
	
	void Start () {
	}
	
	void Update () {
		
	}
}
