// Stand-in for the Unity player, the host program that is not here: it builds the game's four scenes
// in code from the classes of src/, loads the Menu, runs the engine stand-in's frames and turns typed
// commands into the touches and contacts that the real player would deliver. Art and sounds are blank
// placeholders.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

public static class Player
{
	public static void Main(string[] args)
	{
		// Both sizes are read only when at least two arguments are given; a single argument is
		// ignored and the screen stays 1280 by 720.
		Start(args.Length > 1 ? int.Parse(args[0]) : 1280, args.Length > 1 ? int.Parse(args[1]) : 720);
		string line;
		// Commands are read one line at a time until input ends or a line reading quit arrives.
		// Preferences are written only after this loop ends, so settings changed during the run
		// reach the disk only through the Save below.
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
			Run(line);
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Sets the screen size first, because the camera's screen-to-world mapping reads it. It then
	/// puts the finger up, registers the four scene builders and loads the Menu. Calling it again,
	/// as the tests do, rebuilds the Menu while objects kept across loads stay.
	/// </summary>
	public static void Start(int width, int height)
	{
		Screen.width = width;
		Screen.height = height;
		Engine.Mouse(new Vector3(0, 0, 0), false);
		Engine.AddScene(Constants.MENU_SCENE, Menu);
		Engine.AddScene(Constants.INSTRUCTIONS_SCENE, Instructions);
		Engine.AddScene(Constants.GAME_SCENE, GamePlay);
		Engine.AddScene(Constants.GAME_OVER_SCENE, GameOver);
		Engine.Load(Constants.MENU_SCENE);
		// This frame gives the Menu's behaviours their first Update and clears the input edges
		// before any command is read.
		Engine.Frame();
	}

	public static void Run(string line)
	{
		// The line splits at the first space into a command and the rest: "touch 640 600" gives
		// the command touch and the numbers 640 and 600. A blank line becomes the empty command
		// and does nothing. Screen points are pixels from the bottom left.
		string[] words = line.Trim().Split(' ', 2);
		string rest = words.Length > 1 ? words[1] : "";
		string[] numbers = rest.Split(' ');
		switch (words[0])
		{
		case "click":
			// Find sees only active objects, so a hidden button is reported as missing instead of
			// clicked. The click runs inside a frame, after Start and before Update.
			GameObject button = GameObject.Find(rest);
			tk2dUIItem item = button == null ? null : button.GetComponent<tk2dUIItem>();
			if (item == null)
				Console.WriteLine("no active button " + rest);
			else
				Engine.Frame(item.Click);
			break;
		case "touch":
		case "drag":
			// The touch and drag commands make the same call. The finger counts as pressed down
			// only in a frame where it was up before, so a drag with no touch first also starts a
			// press, and a second touch just moves the held finger.
			Engine.Mouse(new Vector3(Number(numbers[0]), Number(numbers[1]), 0), true);
			Engine.Frame();
			break;
		case "release":
			// The finger lifts where it last was, so the release is seen at the drag's end point.
			Engine.Mouse(Input.mousePosition, false);
			Engine.Frame();
			break;
		case "hit":
		case "enter":
			Contact(rest, words[0] == "hit");
			break;
		case "wait":
			// Seconds become whole frames at 60 per second, rounded: wait 0.1 runs 6 frames, wait
			// 0.017 runs 1 and wait 0.5 runs 30. Anything under half a frame runs none.
			for (int frames = (int)Math.Round(Number(rest) / Engine.FrameTime); frames > 0; frames--)
				Engine.Frame();
			break;
		case "show":
			Show();
			break;
		case "":
			break;
		default:
			Console.WriteLine("unknown command: " + line);
			break;
		}
	}

	static float Number(string text)
	{
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	// The ball meets NAME: off a solid it bounces as a bouncy material would, across the normal of a
	// surface lying along NAME's up axis; a trigger only gets told.
	static void Contact(string name, bool solid)
	{
		// The other object is looked up by name among active objects and the ball by its tag, so
		// with duplicates only the first one found is used.
		GameObject other = GameObject.Find(name);
		GameObject ball = GameObject.FindGameObjectWithTag(Constants.TAG_BALL);
		if (other == null || ball == null)
		{
			Console.WriteLine(ball == null ? "no ball" : "no active object " + name);
			return;
		}
		Engine.Frame(() =>
		{
			if (solid)
			{
				// The normal is the object's own x axis turned by its rotation, at right angles to
				// its up axis. For an unturned object it is (1, 0, 0), so a velocity of (3, -4)
				// comes back as (-3, -4).
				Vector3 normal = other.transform.rotation * Vector3.right;
				Vector3 velocity = ball.rigidbody2D.velocity;
				// Takes away twice the velocity's part along the normal, and does so before the
				// message, so the handler sees the outgoing velocity. The frame's gravity step has
				// already run, so that step is included in what gets mirrored.
				ball.rigidbody2D.velocity = velocity - normal * (2 * Vector3.Dot(velocity, normal));
				other.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = ball });
			}
			else
				other.SendMessage("OnTriggerEnter2D", ball.GetComponent<Collider2D>());
		});
	}

	/// <summary>
	/// Prints the scene name, then one line per active object in creation order, adding only the
	/// details that differ from a plain object, then every stored preference.
	/// </summary>
	static void Show()
	{
		Console.WriteLine("scene " + Application.loadedLevelName);
		foreach (GameObject o in Engine.Objects)
		{
			if (!o.activeInHierarchy)
				continue;
			Transform t = o.transform;
			string line = "  " + o.name + " " + t.position;
			if (t.localScale != new Vector3(1, 1, 1))
				line += " scale " + t.localScale;
			// A turn of θ about z stores z = sin(θ/2) and w = cos(θ/2), so atan2 gives θ/2 in
			// radians and the factor 360/π turns it into θ in degrees. A quarter turn has z = w ≈
			// 0.707, atan2 = π/4, and prints 90. Only z and w are read, which fits turns about z
			// alone.
			double angle = Math.Round(Math.Atan2(t.rotation.z, t.rotation.w) * 360 / Math.PI, 1);
			if (angle != 0)
				line += " turned " + angle.ToString(CultureInfo.InvariantCulture);
			if (o.GetComponent<tk2dTextMesh>() != null)
				line += " text \"" + o.GetComponent<tk2dTextMesh>().text + "\"";
			if (o.GetComponent<tk2dUIToggleButton>() != null)
				line += o.GetComponent<tk2dUIToggleButton>().IsOn ? " on" : " off";
			if (o.GetComponent<SpriteRenderer>() != null && o.GetComponent<SpriteRenderer>().sprite != null)
				line += " sprite " + o.GetComponent<SpriteRenderer>().sprite.name;
			if (o.audio != null && o.audio.isPlaying)
				line += " playing " + o.audio.clip.name;
			if (o.rigidbody2D != null)
				line += " velocity " + o.rigidbody2D.velocity;
			Console.WriteLine(line);
		}
		foreach (var pref in Engine.Prefs)
			Console.WriteLine("  pref " + pref.Key + " = " + pref.Value);
	}

	static GameObject Make(string name, float x, float y, string tag = "Untagged")
	{
		GameObject o = new GameObject(name) { tag = tag };
		o.transform.position = new Vector3(x, y, 0);
		return o;
	}

	static void Sound(GameObject o, string clip)
	{
		o.AddComponent<AudioSource>().clip = new AudioClip(clip);
	}

	static GameObject Button(string name, GameObject target, string method, float x, float y)
	{
		GameObject button = Make(name, x, y);
		tk2dUIItem item = button.AddComponent<tk2dUIItem>();
		// With no target, the button messages itself; this is how the Menu's Facebook button
		// reaches the facebookButton behaviour added to it.
		item.sendMessageTarget = target ?? button;
		item.SendMessageOnClickMethodName = method;
		return button;
	}

	static void Background()
	{
		Make("Background", 0, 0).AddComponent<ObjectTransformation>().isLandscape = true;
	}

	// The review button, and the dialogue that ReviewPanelScript hides at Awake with its close button.
	static void Review(GameObject panel)
	{
		Button("googleReviewMainButton", panel, "ActiveReviewPanel", 6, -4);
		GameObject dialogue = Make("SendReview", 0, 0);
		// Parenting the close button to the dialogue means that hiding the dialogue hides the
		// button too, so Find cannot see CloseReview until the panel opens.
		Button("CloseReview", panel, "DeactivatateReviewButtonsFromDialogueBox", 0, -1).transform.parent = dialogue.transform;
	}

	static void Menu()
	{
		// The music object is made first, so its behaviours get Awake before the Menu's, since
		// Awake follows creation order.
		GameObject music = Make("PersistentObject", 0, 0);
		Sound(music, "music");
		music.AddComponent<PersistentObject>();
		GameObject menu = Make("MainMenu", 0, 0);
		MainMenuButtonController controller = menu.AddComponent<MainMenuButtonController>();
		Sound(menu, "click");
		menu.AddComponent<ReviewPanelScript>();
		menu.AddComponent<applyAddMainScene>();
		menu.AddComponent<Utility>();
		Button("NewGame", menu, "OnPlayButtonClick", 0, 2);
		Button("Continue", menu, "OnContinueButtonClick", 0, 0);
		Button("Instruction", menu, "OnInstructionButtonClick", 0, -2);
		// The toggle sits on the Sound button itself, so a click flips IsOn before
		// OnSoundButtonClick runs.
		controller.soundToggle = Button("Sound", menu, "OnSoundButtonClick", -6, -4);
		controller.soundToggle.AddComponent<tk2dUIToggleButton>();
		Review(menu);
		Button("Facebook", null, "facebookLike", 4, -4).AddComponent<facebookButton>();
		Background();
	}

	static void Instructions()
	{
		GameObject page = Make("Instructions", 0, 0);
		page.AddComponent<InstructionButtonController>();
		Sound(page, "click");
		Button("Home", page, "OnHomeButtonClick", -6, 4);
		Background();
	}

	// The camera shows 14 units high. Holes lie below the drawing area, with their 1.5 circles clear of
	// it and of the DownWall under the screen; the ball spawns at y 0 inside the drawing area.
	static void GamePlay()
	{
		GameObject view = Make("Main Camera", 0, 0);
		// From z -10 with size 7, the view spans y -7 to 7 and, at 1280 by 720, about x -12.4 to
		// 12.4, so holes between x -9 and 9 stay on screen.
		view.transform.position = new Vector3(0, 0, -10);
		view.AddComponent<Camera>().orthographicSize = 7;
		Make("GameManager", 0, 0).AddComponent<GameManager>();
		GameObject game = Make("GameController", 0, 0, Constants.TAG_GAME_CONTROLLER);
		GameController controller = game.AddComponent<GameController>();
		controller.holePref = Hole();
		controller.ballPref = Ball();
		controller.minHorizontalRange = -9;
		controller.maxHorizontalRange = 9;
		// The highest hole, at y -1.8, keeps its 1.5 circle down to -0.3, clear of the drawing
		// area's bottom at -0.2. The lowest, at -6, reaches -7.5, above the DownWall's top at
		// -8.5.
		controller.minVerticleRange = -6;
		controller.maxVerticleRange = -1.8f;
		Sound(game, "hole");
		game.AddComponent<MuteIfNoSound>();
		// The area spans x -13 to 13 and y -0.2 to 7. Screen (640, 600) lands at world (0, 4.67),
		// inside it; (640, 100) lands at (0, -5.06), below it.
		Make("DrawingArea", 0, 3.4f, Constants.TAG_DRAWING_AREA).AddComponent<Collider2D>().size = new Vector2(26, 7.2f);
		GameObject text = Make("LinesText", -9, 6);
		text.AddComponent<tk2dTextMesh>();
		ManageLineText lineText = text.AddComponent<ManageLineText>();
		// The line starts at y 100, far outside the 14-unit view, until a drawing moves it.
		GameObject line = Make("Line", 0, 100, Constants.TAG_STRETCHABLE_LINE);
		line.AddComponent<StretchCSharpScript>().manageLineTextScript = lineText;
		line.AddComponent<DisappearLine>().manageLineTextScript = lineText;
		line.AddComponent<Renderer>();
		Sound(line, "spring");
		line.AddComponent<Collider2D>().size = new Vector2(0.2f, 2);
		GameObject dot = Make(Constants.START_DOT, 0, 0);
		dot.transform.parent = line.transform;
		dot.AddComponent<RemoveParentScale>();
		GameObject level = Make("LevelText", 9, 6);
		level.AddComponent<tk2dTextMesh>();
		level.AddComponent<ManageLevelText>();
		// The wall's box spans y -9.5 to -8.5 and x -15 to 15, below the bottom of the view at -7
		// and wider than the view.
		GameObject wall = Make("DownWall", 0, -9, Constants.TAG_DOWN_WALL);
		wall.AddComponent<Collider2D>().size = new Vector2(30, 1);
		wall.AddComponent<RemoveBall>();
		Background();
	}

	static GameObject Hole()
	{
		// Engine.Prefab removes the built object from the live objects, so it serves only as a
		// template; the copies appear as Hole(Clone).
		GameObject hole = Engine.Prefab(Make("Hole", 0, 0, Constants.TAG_HOLE));
		hole.AddComponent<Collider2D>();
		hole.AddComponent<Animator>();
		hole.AddComponent<RemoveBall>().particleOnCollection = Engine.Prefab(Make("Particles", 0, 0));
		hole.AddComponent<ConstrainTheRotation>();
		return hole;
	}

	static GameObject Ball()
	{
		GameObject ball = Engine.Prefab(Make("Ball", 0, 0, Constants.TAG_BALL));
		// The body makes every frame pull the ball down by gravity and move it by its velocity.
		ball.AddComponent<Rigidbody2D>();
		ball.AddComponent<Collider2D>().size = new Vector2(0.5f, 0.5f);
		ball.AddComponent<SpriteRenderer>();
		ball.AddComponent<ballThings>();
		ChangeSprite sprites = ball.AddComponent<ChangeSprite>();
		// Each public Sprite field of ChangeSprite gets a sprite named after that field, so Show
		// and the tests can tell which one the ball wears, such as fallingSprite2.
		foreach (FieldInfo field in typeof(ChangeSprite).GetFields())
			if (field.FieldType == typeof(Sprite))
				field.SetValue(sprites, new Sprite(field.Name));
		return ball;
	}

	static void GameOver()
	{
		GameObject over = Make("GameOver", 0, 0);
		GameOverText text = over.AddComponent<GameOverText>();
		text.resultRenderer = Make("Result", 0, 2).AddComponent<SpriteRenderer>();
		text.levelCompleteSprite = new Sprite("levelComplete");
		text.levelFailSprite = new Sprite("levelFail");
		text.linesText = Make("LinesText", 0, 0).AddComponent<tk2dTextMesh>();
		GameDecision decision = over.AddComponent<GameDecision>();
		decision.win = new AudioClip("win");
		decision.lose = new AudioClip("lose");
		over.AddComponent<GameOverButtonController>();
		Sound(over, "click");
		over.AddComponent<ReviewPanelScript>();
		over.AddComponent<applyAddGameOverScene>();
		Button("backbtn", over, "OnMenuButtonClick", -3, -3);
		// The nextbtn and Restart buttons share the spot (3, -3); the tests expect only one of
		// them to be visible for a given result.
		decision.replayBtnObj = Button("nextbtn", over, "OnRestartButtonClick", 3, -3);
		decision.restartBtnObj = Button("Restart", over, "OnRestartLevel", 3, -3);
		Review(over);
		Button("Facebook", over, "facebookLike", 4, -4);
		Background();
	}
}
