/*
 * Registers five named scene builders with the engine; when a scene loads, its builder prints
 * "scene" and the name, then creates objects, adds components and sets the fields their scripts
 * read. Common gives the game scenes a camera, music, one object for each sound name, and the Back
 * sprite that is handed to each scene script. Sprite, Button, Arrow and Label build the kinds of
 * object that recur: blank textures sized in pixels, box colliders, MButton alignment and text
 * labels. A field can only be set to an object that already exists, so objects are built before
 * the fields that point at them, as with the drawing and tutor handed to the buttons in Game.
 */
using UnityEngine;

/// <summary>
/// Builds the game's scenes in code, as the engine would load them: the objects that the scripts
/// find by name, with their components, wired fields and blank placeholder art.
/// </summary>
public static class Scenes {

	/// <summary>
	/// These names are what --scene and LoadScene take; Program starts with preMenu when no scene
	/// is given.
	/// </summary>
	public static void Register() {
		Add("preMenu", PreMenu);
		Add("Menu", Menu);
		Add("Game", Game);
		Add("Levels", Levels);
		Add("ColorPickerDemo", ColorPickerDemo);
	}

	private static void Add(string name, System.Action build) {
		// The scene name is printed before the build runs, so it comes ahead of any output from
		// components woken as they are added.
		Engine.AddScene(name, () => {
			System.Console.WriteLine("scene " + name);
			build();
		});
	}

	private static void PreMenu() {
		GameObject back = Common();
		preMenu scene = Make("preMenu", 0, 0).AddComponent<preMenu>();
		scene.back = back;
		GameObject title = Make("title", 0, 1);
		// At 100 pixels per unit in the SpriteRenderer stub, 600 by 200 pixels gives bounds of 6
		// by 2 units.
		Sprite(title, 600, 200);
		title.AddComponent<BoxCollider2D>();
		title.AddComponent<titlePreMenu>().back = back;
		GameObject exit = Make("exitBtn", 0, -2);
		Sprite(exit, 100, 100);
		exit.AddComponent<BoxCollider2D>();
		exit.AddComponent<exitBtn>();
	}

	private static void Menu() {
		GameObject back = Common("tap");
		Menu menu = Make("Menu", 0, 0).AddComponent<Menu>();
		menu.back = back;
		// MButton places the button on screen from its alignment and padding; the position given
		// to Make is only a starting point.
		Button("soundBtn", MUIComponent.AligmentType.TOP_RIGHT, new Vector2(-10, -10));
		menu.panel = Make("panel", 0, 0);
		menu.panel.AddComponent<MPanel>();
		Label("Title", "Characters", null).transform.position = new Vector3(0, 2.8f, 0);
		GameObject backTitle = Make("backTitle", 0, 0);
		Sprite(backTitle, 1280, 100);
		menu.backTitle = backTitle.AddComponent<MUIComponent>();
		menu.arrowUp = Arrow<ArrowUp>("arrowUp", 5.5f, 1.5f);
		menu.arrowDown = Arrow<ArrowDown>("arrowDown", 5.5f, -2.5f);

		// The tile is a template: its label is a child so that copies carry it along, and its
		// arrow points outside the tile, so copies keep pointing at the same arrowUp.
		GameObject tile = Make("tile", 0, 0);
		tile.AddComponent<SpriteRenderer>();
		tile.AddComponent<BoxCollider2D>();
		tile.AddComponent<CMenuElement>().arrow = menu.arrowUp;
		Label("label", "", tile.transform);
		Engine.MakePrefab(tile);
		menu.tile = tile;

		Make("backToPreMenu", 0, 0).AddComponent<backToPreMenu>();
		Make("resMenu", 0, 0).AddComponent<resMenu>();
	}

	private static void Game() {
		// Each name becomes an object with an AudioSource and an MSound, found by that name.
		GameObject back = Common("tap", "UpSnd", "DownSnd", "pencil");
		Game game = Make("Game", 0, 0).AddComponent<Game>();
		game.back = back;

		GameObject canvas = Make("draw", 0, 0);
		SpriteRenderer canvasSprite = Sprite(canvas, 1280, 720);
		// The collider default is 1 by 1 unit; 12.8 by 7.2 matches the 1280 by 720 sprite at 100
		// pixels per unit, so the whole canvas takes input.
		canvas.AddComponent<BoxCollider2D>().size = new Vector2(12.8f, 7.2f);
		game.draw = canvas.AddComponent<Drawing>();
		game.draw.sr = canvasSprite;

		GameObject tutorObject = Make("tutor", 0, 0);
		tutorObject.AddComponent<SpriteRenderer>();
		Tutor tutor = tutorObject.AddComponent<Tutor>();

		ColorPicker colorPicker = Make("ColorPicker", 0, 0).AddComponent<ColorPicker>();
		// The picker sends OnGetColor and OnSetColor to the Game object.
		colorPicker.receiver = game.gameObject;

		GameObject menuButtons = Make("menu", 0, 0);
		// The pause button is placed under the menu object, and setting its parent keeps its world
		// position.
		Button("PauseBtn", MUIComponent.AligmentType.TOP_LEFT, new Vector2(10, -10)).transform.parent = menuButtons.transform;
		Button("soundBtn", MUIComponent.AligmentType.TOP_RIGHT, new Vector2(-10, -10));
		// The right-hand column steps down 110 pixels at a time, from -10 to -560, which leaves a
		// 10-pixel gap between buttons 100 pixels tall.
		Button("picker", MUIComponent.AligmentType.TOP_RIGHT, new Vector2(-10, -120)).AddComponent<picker>();
		ClearButton clear = Button("clear", MUIComponent.AligmentType.TOP_RIGHT, new Vector2(-10, -230)).AddComponent<ClearButton>();
		clear.draw = game.draw;
		clear.tutor = tutor;
		Button("eraser", MUIComponent.AligmentType.TOP_RIGHT, new Vector2(-10, -340)).AddComponent<EraseButton>().draw = game.draw;
		WidthButton size = Button("size", MUIComponent.AligmentType.TOP_RIGHT, new Vector2(-10, -450)).AddComponent<WidthButton>();
		size.draw = game.draw;
		Button("pen", MUIComponent.AligmentType.TOP_RIGHT, new Vector2(-10, -560)).AddComponent<DrawButton>().draw = game.draw;
		Button("save", MUIComponent.AligmentType.BOTTOM_RIGHT, new Vector2(-10, 10)).AddComponent<SaveButton>().draw = game.draw;

		GameObject slider = Make("slider", 0, 0);
		Sprite(slider, 300, 40);
		slider.AddComponent<BoxCollider2D>();
		// The fill is a child of the slider, and its renderer, not the slider's, becomes
		// MSlider.fill.
		GameObject fill = Make("fill", 0, 0);
		fill.transform.parent = slider.transform;
		game.slider = slider.AddComponent<MSlider>();
		game.slider.fill = Sprite(fill, 300, 40);
		// The width button and Game share the same slider.
		size.slider = game.slider;

		ArrowLeft left = Arrow<ArrowLeft>("arrow_left", -5.5f, -3f);
		ArrowRight right = Arrow<ArrowRight>("arrow_right", -4.3f, -3f);
		// The two arrows point at each other and share the tutor; each collider field gets the
		// BoxCollider2D that Arrow added.
		left.arrowRight = right;
		right.arrowLeft = left;
		left.tutor = right.tutor = tutor;
		left.collider = left.GetComponent<BoxCollider2D>();
		right.collider = right.GetComponent<BoxCollider2D>();

		Make("resGame", 0, 0).AddComponent<resGame>();
	}

	private static void Levels() {
		GameObject back = Common("tap", "UpSnd", "DownSnd");
		Levels levels = Make("Levels", 0, 0).AddComponent<Levels>();
		levels.back = back;
		Button("BackBtn", MUIComponent.AligmentType.TOP_LEFT, new Vector2(10, -10));
		levels.tile = Make("tile", 0, 0);
		Sprite(levels.tile, 150, 150);
		levels.tile.AddComponent<BoxCollider2D>();
		levels.tile.AddComponent<MButton>();
		Label("label", "", levels.tile.transform);
	}

	private static void ColorPickerDemo() {
		// The demo has no Common: it has a camera but no music, sounds or Back.
		GameObject camera = Camera();
		camera.AddComponent<CameraBgColor>();
		camera.AddComponent<DemoGUI_ColorPickerDemo>();
		GameObject cube = Make("Cube", -2, 0);
		cube.AddComponent<MeshRenderer>();
		cube.AddComponent<ObjectColor>();
		GameObject particles = Make("Particles", 2, 0);
		particles.AddComponent<ParticleSystem>();
		particles.AddComponent<MeshRenderer>();
		particles.AddComponent<PSColor>();
		// The closed pickers are 64 pixels tall, so tops of 10, 90 and 170 stack them with 16
		// pixels between; drawOrder follows the same order.
		Picker("CameraPicker", camera, 0, 10);
		Picker("CubePicker", cube, 1, 90);
		Picker("ParticlesPicker", particles, 2, 170);
		Make("DrawGUIOrder", 0, 0).AddComponent<DrawGUIOrderColorPicker>();
	}

	private static void Picker(string name, GameObject receiver, int drawOrder, float top) {
		ColorPicker colorPicker = Make(name, 0, 0).AddComponent<ColorPicker>();
		colorPicker.receiver = receiver;
		colorPicker.drawOrder = drawOrder;
		colorPicker.position = new Vector2(10, top);
	}

	/// <summary>
	/// A new GameObject joins the scene when it is constructed, at depth 0.
	/// </summary>
	private static GameObject Make(string name, float x, float y) {
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, 0);
		return go;
	}

	private static GameObject Camera() {
		GameObject camera = Make("MainCamera", 0, 0);
		// The camera sits at x and y of 0, so the view is centred on the origin.
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>();
		return camera;
	}

	/// <summary>
	/// What the game's scenes share: the camera, the music, the named sounds and the background,
	/// whose sprite back picks for the screen's shape and MScene scales.
	/// </summary>
	private static GameObject Common(params string[] sounds) {
		// The camera is built first, so it is the scene's first camera.
		Camera();
		GameObject music = Make("music", 0, 0);
		music.AddComponent<AudioSource>();
		music.AddComponent<MMusic>();
		foreach (string name in sounds) {
			GameObject sound = Make(name, 0, 0);
			sound.AddComponent<AudioSource>();
			sound.AddComponent<MSound>();
		}
		GameObject back = Make("Back", 0, 0);
		Sprite(back, 1280, 720);
		back.AddComponent<back>();
		back.AddComponent<MSprite>();
		return back;
	}

	/// <summary>
	/// A blank sprite of that many pixels, made in code.
	/// </summary>
	private static SpriteRenderer Sprite(GameObject go, int width, int height) {
		// The texture takes the object's name and the sprite takes the texture's, so Show reports
		// the sprite under the object's name.
		Texture2D texture = new Texture2D(width, height);
		texture.name = go.name;
		SpriteRenderer renderer = go.AddComponent<SpriteRenderer>();
		renderer.sprite = UnityEngine.Sprite.Create(texture, new Rect(0, 0, width, height), new Vector2(0.5f, 0.5f));
		return renderer;
	}

	private static GameObject Button(string name, MUIComponent.AligmentType aligment, Vector2 padding) {
		GameObject button = Make(name, 0, 0);
		Sprite(button, 100, 100);
		button.AddComponent<BoxCollider2D>();
		MButton mButton = button.AddComponent<MButton>();
		mButton.aligment = aligment;
		mButton.aligmentPadding = padding;
		return button;
	}

	private static T Arrow<T>(string name, float x, float y) where T : MUIComponent {
		GameObject arrow = Make(name, x, y);
		Sprite(arrow, 100, 100);
		arrow.AddComponent<BoxCollider2D>();
		return arrow.AddComponent<T>();
	}

	private static GameObject Label(string name, string text, Transform parent) {
		GameObject label = Make(name, 0, 0);
		// With a null parent the label stays at the top of the hierarchy.
		label.transform.parent = parent;
		label.AddComponent<MeshRenderer>();
		label.AddComponent<TextMesh>().text = text;
		label.AddComponent<MLabel>();
		return label;
	}
}
