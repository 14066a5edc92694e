using UnityEngine;

/// <summary>
/// Cycles sprites at fps frames per second.
/// </summary>
public class MAnimatedSprite : MSprite {

	public Sprite[] sprites;
	public float fps;
	private SpriteRenderer sr;


	// Use this for initialization
	void Start () {
		sr = renderer as SpriteRenderer;
	}

	// Update is called once per frame
	void Update () {
	
		// Based on time since level load, so frame drops skip frames. Empty sprites divides by
		// zero.
		int index = (int)(Time.timeSinceLevelLoad*fps);
		index = index % (sprites.Length);
		sr.sprite = sprites [index];
	}
}
