/*
 * One character entry in the menu. When Start runs with an assigned number, it scales the entry,
 * places its label and sizes its collider. Each entry also moves the "panel" object to a
 * resolution-dependent start position. Releasing the entry stores its number in Constants.choise
 * and loads the "Game" scene.
 */
using UnityEngine;

public class CMenuElement : MUIComponent {
	
	public int number = -1;
	public ArrowUp arrow;
	public float scaleKoef = 1;
	public float ert;
	private bool resTrue;

	
	
	// Use this for initialization
	void Start () {
		resTrue = back.resolutionIphone;
		// The default -1 means unassigned. onResize indexes animalNames and finds "<name>Label",
		// so number must be 0 to 17.
		if (number >= 0){onResize();}
		if (resTrue)
		{
			GameObject.Find("panel").transform.position = new Vector2(-0.5f, -7.6f);
		}
		else 
		{GameObject.Find("panel").transform.position = new Vector2(-0.5f, -6.5f);}
	}
	
	public void OnMouseUp() {
		((GameObject.Find("tap").GetComponent(typeof(MSound))) as MSound).play ();
		// The arrows later read steps[choise], so this index sets how many steps the game offers.
		Constants.choise = number;
		Application.LoadLevel("Game");
	}
	 
	public void onResize (){
		OnResize();
		if (resTrue)
		{
			// Scales width to menuImageWidth; for example, 4 / 2 gives 2, or about 1.48 with the
			// extra 1.35 division.
			scaleKoef = Constants.menuImageWidth/ width/1.35f;
		}
		else
		{
			scaleKoef = Constants.menuImageWidth/ width;
		}

		scaleX*=scaleKoef;
		scaleY*=scaleKoef;
		MLabel label = ((GameObject.Find(Constants.animalNames[number] + "Label").GetComponent(typeof(MLabel)))as MLabel);
		Vector3 labelPos = label.transform.position;
		float labelOffset;
		if (resTrue)
		{
			labelOffset = 0.5f;
		}
		else
		{
			labelOffset = 1.5f;
		}
		// Sets the label's x to half its own width, so its left edge sits at world x 0.
		labelPos.Set(label.width/2, labelPos.y+labelOffset, labelPos.z);
		label.transform.position = labelPos;

		BoxCollider2D box = this.GetComponent(typeof(BoxCollider2D)) as BoxCollider2D;
		// The collider's width is the view width times 10, minus the entry's width and both arrow
		// widths.
		box.size = new Vector2(MApplication.instance.worldViewArea.width * 10 - width - arrow.width*2, height);
	}

	public void setTextToNumber() {
		MLabel lbl = ((GameObject.Find(Constants.animalNames[number] 
			+ "Label").GetComponent(typeof(MLabel)))as MLabel);
		lbl.text = string.Empty;
		
		Vector3 pos = lbl.transform.position;
		pos.Set(x + width + lbl.width, pos.y, pos.z);
		lbl.textSize = 0.09f;
		lbl.transform.position = pos;
	}

	public void test() {
		MLabel lbl = ((GameObject.Find("DrawAnimal").GetComponent(typeof(MLabel)))as MLabel);
		lbl.text = "XYN";
	}
	
	public void setImageToNumber() {
		SpriteRenderer sprite = this.GetComponent(typeof(SpriteRenderer))as SpriteRenderer;
		// Loads the sprite from Resources at img/imgPaint/<name>/<name>.
		sprite.sprite = Resources.Load("img/imgPaint/" + Constants.animalNames[number]+"/" + 
		                               Constants.animalNames[number], typeof(Sprite)) as Sprite;
	}
	 
	 
	     
	
	// Update is called once per frame
	void Update () {
	}

}
