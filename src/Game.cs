/*
 * Wires the drawing scene's controls. These cover a sound toggle, a pause button that returns to
 * Menu, a slider for brush size, colour picks that set the brush colour, and a back action that
 * closes open panels before leaving.
 */
using UnityEngine;

public class Game : MScene {
	public Drawing draw;
	public MSlider slider;
	
	protected override void InitGui() {
		base.InitGui();
		
		MButton sbtn = getButton("soundBtn");
		sbtn.alpha = ( MSound.volume == 0 )? 0.5f : 1;
		// Sound and music each flip between 0 and 1 based on their own current volume and are
		// saved to the profile. Alpha 0.5 marks sound as muted.
		sbtn.onClick = (MButton a) => {
			float vol = ( MSound.volume == 0 )? 1 : 0;
			MApplication.instance.profile.soundVolume = vol;
			MSound.volume = vol;
			
			vol = ( MMusic.volume == 0 )? 1 : 0;
			MApplication.instance.profile.musicVolume = vol;
			MMusic.volume = vol;
			
			sbtn.alpha = (MSound.volume == 0)? 0.5f : 1;
		};
		
		getButton("PauseBtn").onDown = (MButton a) => {
			getSound("DownSnd").play();
		};
		getButton("PauseBtn").onClick = (MButton a) => {
			getSound("UpSnd").play();
				Application.LoadLevel("Menu");
		};
		slider.onUpdate = (MSlider a) => {
			// The brush size is the standard 30 times the slider value, truncated; for example,
			// 0.5 gives 15.
			draw.changeBrushCharacteristics( (int)(Constants.stadartBrushSize * slider.value));
		};
		
		distribToLayer();
	}
	public void OnSetColor(Color color)
	{
		draw.drawMode ();
		draw.changeBrushCharacteristics(0, color);
	}
	 
	void OnGetColor(ColorPicker picker)
	{
	}

	protected override void OnBackClick() {
		base.OnBackClick ();
		WidthButton widthButton = (GameObject.Find("size").GetComponent(typeof(WidthButton))) as WidthButton;
		bool sliderClosed = widthButton.onBack ();	
		ColorPicker colorPicker = (GameObject.Find ("ColorPicker").GetComponent(typeof(ColorPicker))) as ColorPicker;
		bool pickerClosed = colorPicker.onBack();
		// Each onBack result is checked here, and both calls have already run. Only when neither
		// the slider nor the picker closed is step reset and the menu loaded.
		if (!sliderClosed && !pickerClosed)
		{
			Constants.step = 1;
			Application.LoadLevel("Menu");
		}

	}
}
