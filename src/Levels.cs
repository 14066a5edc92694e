/*
 * Builds a level-select grid by cloning one tile template into cols × raws buttons spread over the
 * world view below a band kept for the back button. The buttons are labelled from 1, and a click
 * stores the zero-based index as currentLevel before loading Game. OnResize moves the same buttons
 * to the new layout.
 */
using UnityEngine;
using System.Collections.Generic;

public class Levels : MScene {
	
	public GameObject tile;
	
	public int cols = 4;
	public int raws = 4;
	
	private List<GameObject> btns;
	
	protected override void InitGui() {
		showBtns();
		base.InitGui();
		
		getButton("BackBtn").onClick = (MButton a) => {
			getSound("UpSnd").play();
			Application.LoadLevel("Menu");
		};
		getButton("BackBtn").onDown = (MButton a) => {
			getSound("DownSnd").play();
		};
		
		distribToLayer();
	}
	
	private void showBtns() {
		btns = new List<GameObject>();
		// The reserved top band is 1.1 times the back button's height.
		float backBtnHeight = getButton("BackBtn").height * 1.1f;
		float step_x = MApplication.instance.worldViewArea.width / cols;
		float step_y = (MApplication.instance.worldViewArea.height - backBtnHeight) / raws;
		for(int i = 0; i < raws; i++) {
			for(int j = 0; j < cols; j++) {
				// Places each button at its cell centre; for example, a width of 8 with 4 columns
				// gives step_x 2 and x offsets of 1, 3, 5 and 7.
				float btn_x = MApplication.instance.worldViewArea.x + step_x * (j + 0.5f);
				// Row 0 is the top row, placed just under the reserved band.
				float btn_y = MApplication.instance.worldViewArea.yMax - backBtnHeight - step_y * (i + 0.5f);
				
				GameObject button = Instantiate(tile, new Vector3(btn_x, btn_y, 0), Quaternion.identity) as GameObject;
				MButton bttn = (button.GetComponent(typeof(MButton))) as MButton;
		
				bttn.onClick = (MButton target) => {
					getSound("UpSnd").play();
					// The index is i*cols+j, zero-based, while the label on 593 is one-based.
					MApplication.instance.currentLevel = btns.IndexOf(target.gameObject);
					Application.LoadLevel("Game");
				};
				bttn.onDown = (MButton a) => {
					getSound("DownSnd").play();
				};
				MLabel bttnLabel = (button.GetComponentInChildren(typeof(MLabel))) as MLabel;
				bttnLabel.text = (i*cols + j+1).ToString();
				btns.Add(button);
			}
		}
		// Destroys the template after cloning, so showBtns has no tile to clone on a second run.
		Destroy(tile);
	}
	
	protected override void OnResize() {
		base.OnResize();
		float backBtnHeight = getButton("BackBtn").height * 1.1f;
		float step_x = MApplication.instance.worldViewArea.width / cols;
		float step_y = (MApplication.instance.worldViewArea.height - backBtnHeight) / raws;
		for(int i = 0; i < raws; i++) {
			for(int j = 0; j < cols; j++) {
				// Requires btns to have been filled in row-major order by showBtns.
				GameObject button = btns[i * cols + j];
				MButton bttn = (button.GetComponent(typeof(MButton))) as MButton;
				
				bttn.x = MApplication.instance.worldViewArea.x + step_x * (j + 0.5f);
				bttn.y = MApplication.instance.worldViewArea.yMax - backBtnHeight - step_y * (i + 0.5f);
			}
		}
	}
}
