/*
 * Paints onto a sprite's texture with a disc-shaped or texture-based brush, driven by presses on
 * the object's collider. Start takes the texture, builds the brush and clears the canvas to
 * transparent. A press records the start point; a drag stamps the brush along the straight segment
 * whenever the pointer has moved more than delta texels; a release stamps the last segment. Update
 * rereads sizeRect every frame, and input is ignored while it is 200 or more. drawMode and
 * eraseMode switch between painting colour and clearing pixels.
 */
using UnityEngine;

public class Drawing : MonoBehaviour {

	public bool continuous = true;

	private Vector3 prevPosition  = new Vector3();
	private Vector3 curPosition = new Vector3 ();
	private Vector3 transition = new Vector3 ();

	private int mSize = Constants.stadartBrushSize;
	private Color mColor = Constants.stadartBrushColor;
	private bool mDrawing = true;
	public bool mouseDragTrue = false;

	public GameObject rectFullSize;
	public float sizeRect;

	public GameObject sizeTrue;
	public MSlider sizeTrue1;

	public SpriteRenderer sr;
	public SpriteRenderer brushTexture;
	private Color c;
	private Texture2D tex;
	private Texture2D bTex;

	// структура данных
	private Color[][] brush;

	/// <summary>
	/// Minimum pointer travel, in texture pixels, before a drag stamps a new segment. It is set to
	/// a quarter of the brush size by integer division, so size 10 gives 2.
	/// </summary>
	public float delta;

	public static bool drawingBrush = false;



	// Use this for initialization
	void Start () {
		sizeTrue = GameObject.Find ("size");
		rectFullSize = GameObject.Find ("ColorPicker");

		tex = sr.sprite.texture;
		
		if (back.resolutionIphone) {
			transform.localScale = transform.localScale*0.8f;
		} else {
			transform.localScale = transform.localScale*1f;
		}
		
		// When a brush texture is assigned, its pixels are copied into brush[x][y] and used as
		// they are; otherwise a disc of the standard size in the current colour is built.
		if (brushTexture != null) {
						bTex = brushTexture.sprite.texture;
						brush = new Color[bTex.width] [];
						for (int i = 0; i < bTex.width; ++i) {
								brush [i] = new Color[bTex.height];
								for (int j = 0; j < bTex.height; ++j) {
										brush [i] [j] = bTex.GetPixel (i, j);
								}
						}
				} else {
						changeBrushCharacteristics (Constants.stadartBrushSize, mColor);
				}
				clearTexture ();
		}

		public void drawMode() {
				mDrawing = true;
				// Switching back to painting also resets the size to the standard brush size,
				// dropping any size chosen earlier.
				mSize = Constants.stadartBrushSize;
				changeBrushCharacteristics (mSize, mColor);
				print("tyuru");
				drawingBrush = true;
		}

		public void eraseMode() {
				mDrawing = false;
				// The erase brush is white with zero alpha. In erase mode drawBrush writes only
				// texels whose colour is not black, so the disc's pixels become transparent and
				// its black corners are skipped. mColor is left unchanged for the next drawMode.
				changeBrushCharacteristics (mSize,new Color(1.0f,1.0f,1.0f,1.0f));
		}

		public void changeBrushCharacteristics(int size, Color color) {
				if (size != 0) {
						mSize = size;
				}
				delta = mSize / 4;
				int mSize2 = mSize / 2;
				float alpha;
				float red;
				float green;
				float blue;
				if (mDrawing == true) {
						mColor = color;
						alpha = mColor.a;
						red = mColor.r;
						green = mColor.g;
						blue = mColor.b;
				} else {
						alpha = 0.0f;
						red = color.r;
						green = color.g;
						blue = color.b;

				}
		
		
				brush = new Color[mSize] [];
				for (int i = 0; i < mSize; ++i) {
						brush [i] = new Color[mSize];
				}
				for (int i = 0; i < mSize; ++i) {
						for (int j = 0; j < mSize; ++j) {
								// The test is (i - m)² + (j - m)² < m² with m = mSize / 2, a disc
								// of radius m centred in the square. For size 8, m = 4: cell (4,4)
								// gives -16 and is inside, while cell (0,0) gives 16 and stays
								// clear.
								if (Mathf.Pow (i, 2) + Mathf.Pow (j, 2) - 2 * mSize2 * i - 2 * mSize2 * j + Mathf.Pow (mSize2, 2) < 0) {
										brush [i] [j] = new Color (red, green, blue, alpha);

								} else {
										brush [i] [j] = new Color (0.0f, 0.0f, 0.0f, 0.0f);

								}
						}
				}
		}

		/// <summary>
		/// Rebuilds the brush at a new size, keeping the current colour, or the clearing brush of
		/// eraseMode while erasing; size 0 or less keeps the current size.
		/// </summary>
		public void changeBrushCharacteristics(int size) {
				if (size > 0) {
						mSize = size;
				}
				delta = mSize / 4;
				int mSize2 = mSize / 2;
				float red = mDrawing ? mColor.r : 1.0f;
				float green = mDrawing ? mColor.g : 1.0f;
				float blue = mDrawing ? mColor.b : 1.0f;
				float alpha = mDrawing ? mColor.a : 0.0f;
				brush = new Color[mSize] [];
				for (int i = 0; i < mSize; ++i) {
						brush [i] = new Color[mSize];
				}
				for (int i = 0; i < mSize; ++i) {
						for (int j = 0; j < mSize; ++j) {
								if (Mathf.Pow (i, 2) + Mathf.Pow (j, 2) - 2 * mSize2 * i - 2 * mSize2 * j + Mathf.Pow (mSize2, 2) < 0) {
										brush [i] [j] = new Color (red, green, blue, alpha);

								} else {
										brush [i] [j] = new Color (0.0f, 0.0f, 0.0f, 0.0f);

								}
						}
				}
		}

		public void clearTexture() {
				c = new Color (0.0f, 0.0f, 0.0f, 0.0f);
				for (int i = 0; i < tex.width; i++) {
						for (int j = 0; j < tex.height; j++) {
								tex.SetPixel (i, j, c);
						}
				}
				// Pixel writes only show after Apply uploads the texture, which is done once after
				// the whole loop.
				tex.Apply ();
		}

		void OnMouseDown() 
		{if (sizeTrue1.y < 10.0f) {
						sizeTrue1.y = sizeTrue1.y + 50.0f; }   
				if (sizeRect < 200.0f) {
						mouseDragTrue = false;
						MSound pencilSound = GameObject.Find ("pencil").GetComponent (typeof(MSound)) as MSound;
						pencilSound.play ();
			// Maps screen pixels to texture pixels around the screen centre. For a 1280x720 screen
			// and a 1024x1024 texture, scale = min(0.714, 0.402) = 0.402 and the offsets are about
			// -1081 and -384, so a press at (640, 360) lands on texel (512, 512).
			float ratioX = (float)Screen.width / tex.width;
						float ratioY = (float)Screen.height / tex.height;
						float scale = Mathf.Min (ratioX / ((float)Screen.width / tex.width * 1.4f), ratioY / ((float)Screen.width / tex.width * 1.4f));
						float offsetX = (tex.width - Screen.width / scale) * 0.5f;
						float offsetY = (tex.height - Screen.height / scale) * 0.5f;
						Vector3 newPositionCam = Input.mousePosition / scale;
						newPositionCam.x = newPositionCam.x + offsetX;
						newPositionCam.y = newPositionCam.y + offsetY;
			c = new Color (1.0f, 1.0f, 1.0f);
						// Both points start at the press point, so the first drag segment begins
						// where the pointer went down.
						curPosition.x = newPositionCam.x;
						curPosition.y = newPositionCam.y;
						prevPosition.x = newPositionCam.x;
						prevPosition.y = newPositionCam.y;
				}

		}
		
		void OnMouseUp() {
				// Release draws once more with the transition left by the last drag, covering the
				// final stretch that never exceeded delta.
				draw ();
				mouseDragTrue = false;
		}
		

		void OnMouseDrag() {
				if (sizeRect < 200.0f) {
						mouseDragTrue = true;
						float ratioX = (float)Screen.width / tex.width;
						float ratioY = (float)Screen.height / tex.height;
						float scale = Mathf.Min (ratioX / ((float)Screen.width / tex.width * 1.4f), ratioY / ((float)Screen.width / tex.width * 1.4f));
						float offsetX = (tex.width - Screen.width / scale) * 0.5f;
						float offsetY = (tex.height - Screen.height / scale) * 0.5f;
						Vector3 newPositionCam = Input.mousePosition / scale;
						newPositionCam.x = newPositionCam.x + offsetX;
						newPositionCam.y = newPositionCam.y + offsetY;
						curPosition.x = newPositionCam.x;
						curPosition.y = newPositionCam.y;
						transition = curPosition - prevPosition;

						// prevPosition only advances after a segment is drawn, so small moves add
						// up and slow drags still draw once they pass delta.
						if (transition.magnitude > delta) {
								draw ();
								prevPosition = curPosition;
						}
				}
		}
		// рисуем линнию
		void draw() {
				if (continuous == true) {
						// Steps one texel along the longer axis and interpolates the other, so
						// lines have no gaps. From (10,10) to (14,12), x steps 10 to 14 and gives
						// y values 10, 10, 11, 11, 12.
						if (Mathf.Abs (transition.x) > Mathf.Abs (transition.y)) {
								if (prevPosition.x < curPosition.x) {
										for (int i = (int)prevPosition.x; i <= curPosition.x; ++i) {
												float phase = (i - prevPosition.x) / transition.x;
												int j = (int)(prevPosition.y + phase * transition.y);
												drawBrush (i, j);
										}
								} else {
										for (int i = (int)prevPosition.x; i >= (int)curPosition.x; --i) {
												float phase = (i - prevPosition.x) / transition.x;
												int j = (int)(prevPosition.y + phase * transition.y);
												drawBrush (i, j);
										}	
								}
						} else {
								if (prevPosition.y < curPosition.y) {
										for (int j = (int)prevPosition.y; j <= curPosition.y; ++j) {
												float phase = (j - prevPosition.y) / transition.y;
												int i = (int)(prevPosition.x + phase * transition.x);
												drawBrush (i, j);
										}
								} else {
										for (int j = (int)prevPosition.y; j >= curPosition.y; --j) {
												float phase = transition.y == 0 ? 0 : (j - prevPosition.y) / transition.y;
												int i = (int)(prevPosition.x + phase * transition.x);
												drawBrush (i, j);
										}	
								}
						}
						} else {
								drawBrush ((int)curPosition.x, (int)curPosition.y);
						}
						sr.sprite.texture.Apply ();
				}
		
		
		// int x - позиция курсора
		private void drawBrush(int x, int y) {
				for (int brushX = 0; brushX < brush.Length; brushX++) {
						for (int brushY = 0; brushY < brush[brushX].Length; brushY++) {
								// The brush is centred on (x, y), and its vertical position is
								// lowered by a further 60 rows. Texels outside the texture are
								// skipped, so strokes near an edge are clipped.
								int r = (int)(x - brush.Length * 0.5 + brushX);

								int s = (int)(y - brush[brushX].Length * 0.5 - 60 + brushY);
								if (r >= 0 && r < tex.width && s >= 0 && s < tex.height) {
										if (mDrawing == true && brush[brushX][brushY].a != 0) {
												tex.SetPixel(r, s, brush[brushX][brushY]);
										} else if (mDrawing == false) {
												if (brush[brushX][brushY].r != 0 || brush[brushX][brushY].g!= 0 || brush[brushX][brushY].b != 0) {
														tex.SetPixel(r, s, brush[brushX][brushY]);
												}

										}
								}
						}
				}
		}
	public static bool erasee = false;
	bool pickerOpen = false;
		void Update() {
		if (ColorPicker.openPanel == true) {
						pickerOpen = true;
				} else {
						pickerOpen = false;
				}
						// The slider and the colour picker's size are reread every frame, and
						// sizeRect gates both OnMouseDown and OnMouseDrag.
						sizeTrue1 = sizeTrue.GetComponent<WidthButton> ().slider;
						sizeRect = rectFullSize.GetComponent<ColorPicker> ().rectSizeTrue;
		}
}
