/*
 * Main menu scene. After the base layout it wires the sound button, builds one tile per character
 * under a scrolling panel, and hands the first and last tiles to the up and down arrows.
 */
using UnityEngine;
using System.Collections.Generic;
public class Menu : MScene  {

	public  List<GameObject> items;
	public GameObject tile;
	public GameObject panel;
	public ArrowUp arrowUp;
	public ArrowDown arrowDown;

	public MUIComponent backTitle;

	bool resTrue1;


	protected override void  InitGui()
	{
		base.InitGui ();
		MButton sbtn = getButton ("soundBtn");
		sbtn.alpha = MSound.volume == 0 ? 0.5f : 1;
		// One button mutes or unmutes both sound and music and saves each to the profile. Each
		// volume flips on its own, so if only music was 0, it becomes 1 while sound goes to 0.
		// Alpha 0.5 shows the muted state.
		sbtn.onClick = delegate(MButton a) {
			float vol = MSound.volume == 0 ? 1 : 0;
			MApplication.instance.profile.soundVolume = vol;
			MSound.volume = vol;
			vol = MMusic.volume == 0 ? 1 : 0;
			MApplication.instance.profile.musicVolume = vol;
			MMusic.volume = vol;
			
			sbtn.alpha = MSound.volume == 0 ? 0.5f : 1;
		};



		Constants.menuImageWidth = MApplication.instance.worldViewArea.width / 1.23f;

		resTrue1 = GameObject.Find ("Back").GetComponent<back>().resolutionIphone1;
		if (resTrue1 == true) 
		{

			// Screens flagged resolutionIphone1 use the full world width; others use the width
			// divided by 1.23.
			Constants.menuImageWidth = MApplication.instance.worldViewArea.width / 1f;
		} 
		else
		{
			
			Constants.menuImageWidth = MApplication.instance.worldViewArea.width / 1.23f;
		}

		
		
		distribToLayer ();

		showMenu ();
		

		backTitle.x = getLabel ("Title").x;
		backTitle.y = getLabel ("Title").y;
		backTitle.scaleX = MApplication.instance.worldViewArea.width/backTitle.width;
		// The title backing stretches to the full view width, and vertically to twice the gap from
		// its centre to the top. For example, yMax 3.6, y 2.6 and height 1 give scaleY 2.
		float koef = (MApplication.instance.worldViewArea.yMax - backTitle.y)/(backTitle.height * 1/2);
		backTitle.scaleY = koef;
	}
	protected override void OnBackClick ()
	{
		base.OnBackClick ();
		print ("yuiy");
	}

	void showMenu() {
		items = new List<GameObject> ();


		GameObject lowest = null;
		CMenuElement firstElement = null;
		for (int i = 0; i < Constants.CHARACTERS_TOTAL; ++i) {

						float firstY;
						if (resTrue1 == true) {
							firstY = 9.4f;
				} else {
					firstY = 10.5f;
				}

						
						// создаем объект из префаба
						GameObject obj = Instantiate (tile, new Vector3 (2.0f, 0.0f, 0.0f), Quaternion.identity) as GameObject;
						items.Add (obj);
						// получаем компонет CMenuElement
						CMenuElement element = obj.GetComponent (typeof(CMenuElement)) as CMenuElement;
						
		MLabel label = obj.GetComponentInChildren (typeof(MLabel)) as MLabel;
		label.name = Constants.animalNames[i] + "Label";
		obj.name = Constants.animalNames[i];
		element.number = i;
		element.setImageToNumber ();
		element.setTextToNumber ();
		element.aligment = MUIComponent.AligmentType.NONE;

		Vector3 pos = obj.transform.position;

			
		if (lowest == null) {

			// The first tile sits at firstY and each next one 15 units below the previous one.
			// With firstY 10.5, three tiles land at 10.5, -4.5 and -19.5.
			pos.Set(pos.x, firstY, pos.z);
			

		}
		else {

			Vector2 pos1 = lowest.transform.position;

			pos.Set(pos1.x, pos1.y - 15.0f, pos.z);
		}
		obj.transform.position = pos;
		
		lowest = obj;
		
		// помещаем префаб на панельке *тр- внутренности объекта как он движется*
		lowest.transform.parent = panel.transform;
		
		// так как мы изменили имя, размер, позицию и другое, то эту операцию полезно выполнить
		element.onResize();
		if (i == 0) {
			firstElement = element;
			arrowUp.highest = element;
		}
		else if (i == Constants.CHARACTERS_TOTAL  - 1) {
						
						arrowDown.lowest = element;
				}
		}
		arrowUp.panel = panel;
		arrowDown.panel = panel;
		
		if (firstElement != null) {
				
				// The tiles are already children of the panel, so moving it lowers them all by the
				// first tile's height. The 2-unit left shift offsets the x of 2 the tiles were
				// created at.
				Vector3 lowered = panel.transform.position;
				lowered.Set(lowered.x, lowered.y - firstElement.height, lowered.z);
				panel.transform.position = lowered;

		}
		Vector3 shifted = panel.transform.position;
		shifted.Set(shifted.x - 2.0f, shifted.y, shifted.z);
		panel.transform.position = shifted;		
	}
		
	/// <summary>
	/// Spreads the tiles evenly below a header 1.1 times the height of the DrawAnimal1 element.
	/// With a view height of 7.2, a header of 1.2, a top of 3.6 and three tiles, objectHeight is 2
	/// and the centres fall at 1.4, -0.6 and -2.6.
	/// </summary>
	void onResize()
	{
		Constants.menuImageWidth = MApplication.instance.worldViewArea.width/4f;

		
		base.OnResize();
		CMenuElement element = GameObject.Find ("DrawAnimal1").GetComponent (typeof(CMenuElement)) as CMenuElement;
		float emptyHeight = element.height * 1.1f;
		float objectHeight = (MApplication.instance.worldViewArea.height - emptyHeight)/Constants.CHARACTERS_TOTAL;
		for (int i = 0; i < Constants.CHARACTERS_TOTAL; ++i) {
			
			GameObject obj = items[i];
			CMenuElement itemElement = obj.GetComponent (typeof(CMenuElement)) as CMenuElement;
			itemElement.x = 0;
			itemElement.y = MApplication.instance.worldViewArea.yMax - emptyHeight - objectHeight * (i + 0.5f);
			itemElement.onResize();
		}
	}


}
