/*
 * Sets this object's sprite from the shared Constants step: an empty image for step 2, or the
 * chosen animal's image for step 1. It then enlarges the object by 1.2 when back.resolutionIphone
 * is set and by 1.4 otherwise.
 */
using UnityEngine;

public class Tutor : MUIComponent {


	private bool resTrue;

	
	void Start() {
		
		step();
		


	// Reads the static flag that back sets in Awake, so a back object must already have run in
	// this scene.
	resTrue = back.resolutionIphone;
		
		
				if (resTrue){
				this.transform.localScale = this.transform.localScale * 1.2f;
				
				}else{
				
				this.transform.localScale = this.transform.localScale * 1.4f;
				}

	
		

	}
	
	void Update() {
	
	}
	
	void LateUpdate() {   
		
	}

	public void step() {
		
		SpriteRenderer sprite = GetComponent(typeof(SpriteRenderer)) as SpriteRenderer;
	
		
		// Any step other than 1 or 2 leaves the current sprite in place.
		if (Constants.step == 2) {
		sprite.sprite = Resources.Load("img/imgPaint/"+"empty", typeof(Sprite)) as Sprite;
		
		} else if(Constants.step == 1) {
		sprite.sprite = Resources.Load("img/imgPaint/"+Constants.animalNames[Constants.choise] +"/"+Constants.animalNames[Constants.choise], typeof(Sprite))  as  Sprite;
		}

		
	}
}
