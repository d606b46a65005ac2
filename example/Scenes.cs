// Does the host's part that the engine plays for the scripts: builds the three scenes in code, steps
// frames and takes the player's input as typed commands. Art is blank placeholders named for what they show.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Printed for any first word that Run does not know. Each entry matches one case of Run's
	/// switch, and NAME is resolved by Point.
	/// </summary>
	public const string Commands = "commands: wait SECONDS | aim NAME | press | release | click NAME | touch began|ended NAME"
		+ " | key Escape | axis NAME VALUE | send NAME METHOD [INT] | gui | platform Android | load N (NAME: an object, or a GUI button's text and its number)";

	/// <summary>
	/// The optional first argument picks the level to start on, and Build decides which scene that
	/// is. After that, each line of standard input is one command, until input ends or Engine.quit
	/// is set.
	/// </summary>
	public static void Main(string[] args)
	{
		Start(args.Length > 0 ? int.Parse(args[0]) : 0);
		// The quit check comes first, so no further line is read once a command has called
		// Application.Quit.
		for (string line; !Engine.quit && (line = Console.ReadLine()) != null;) Run(line);
	}

	/// <summary>A fresh start on a level, and its first frame.</summary>
	public static void Start(int level)
	{
		Engine.Reset();
		// Load calls Builder, so it must be set before the first Load. Later loads that
		// Application.LoadLevel queues reuse it.
		Engine.Builder = Build;
		Engine.Load(level);
		// This first frame runs every script's Start before any command is read.
		Engine.Step();
	}

	/// <summary>
	/// Applies one command line. Commands that set input break out of the switch to a single
	/// Frames(1), so the scripts see that input in exactly one frame. Commands that step frames
	/// themselves, or only print, return early. Any exception except OutOfMemoryException is
	/// printed as an error, and the next line is read. This covers a bad number, a missing word or
	/// an unknown name.
	/// </summary>
	public static void Run(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// Joins the words back together from the given index, so names with spaces, such as Main
		// Camera, survive the split.
		string rest(int from) => string.Join(' ', words.Skip(from));
		try
		{
			switch (words.FirstOrDefault())
			{
				case null: return;
				// Seconds become frames at 0.02 s each: wait 1.5 steps 75 frames, and anything
				// under 0.01 steps none. The count is of frames, so at timeScale 0 frames still
				// step while no game time passes.
				case "wait": Frames((int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / Engine.step)); return;
				case "aim": Input.mousePosition = Point(rest(1)); break;
				case "press": Input.fire1Down = true; break;
				case "release": Input.fire1Up = true; break;
				// Aims and steps one frame so the pointer pass can see what is under it. Press and
				// release then each run as their own command, so fire1Down and fire1Up fall in
				// separate frames. A click takes three frames in all.
				case "click":
					Input.mousePosition = Point(rest(1));
					Frames(1);
					Run("press");
					Run("release");
					return;
				case "touch":
					// Any phase word other than began counts as ended.
					var phase = words[1] == "began" ? TouchPhase.Began : TouchPhase.Ended;
					var at = Point(rest(2));
					// Replaces all touches with this one. Step empties them at the end of the
					// frame.
					Input.touches = new[] { new Touch { phase = phase, position = new Vector2(at.x, at.y) } };
					break;
				// Enum.Parse throws for any name that KeyCode does not define.
				case "key": Input.keyUp = Enum.Parse<KeyCode>(words[1]); break;
				// Step does not clear axes, so a value holds until it is set again or Reset runs.
				case "axis": Input.axes[words[1]] = float.Parse(words[2], CultureInfo.InvariantCulture); break;
				case "send":
					// The last word is an int argument if it parses. The method name is the word
					// before it, and the object name is everything in between. For send gameover
					// gameoverf 2: there are 4 words, method is 2, the object is gameover, the
					// method is gameoverf and the value is 2. Without a number, the value sent is
					// null.
					bool number = int.TryParse(words[^1], out var value);
					int method = words.Length - (number ? 2 : 1);
					GameObject.Find(string.Join(' ', words[1..method])).SendMessage(words[method], number ? value : null);
					break;
				// Prints what the last frame's OnGUI drew, without stepping. Every Step refills
				// that list.
				case "gui": Engine.drawn.ForEach(Engine.Say); return;
				// No frame steps. Reset puts the platform back to WindowsPlayer.
				case "platform": Application.platform = Enum.Parse<RuntimePlatform>(words[1]); return;
				// LoadLevel only queues the level. The first frame ends by loading it, and the
				// frame after the switch runs the new scene's Start methods.
				case "load": Application.LoadLevel(int.Parse(words[1])); Frames(1); break;
				default: Engine.Say(Commands); return;
			}
			// Step clears fire buttons, the key and touches at its end, so the input set above
			// lasts this frame only.
			Frames(1);
		}
		catch (Exception e) when (e is not OutOfMemoryException)
		{
			// The command is dropped and no frame steps for it.
			Engine.Say("error: " + e.Message);
		}
	}

	static void Frames(int count)
	{
		// Stops early once a frame sets quit.
		for (int i = 0; i < count && !Engine.quit; i++) Engine.Step();
	}

	/// <summary>The screen point of an object (its overlay, else where the camera sees it), or of the Nth GUI button of that text.</summary>
	static Vector3 Point(string name)
	{
		var o = GameObject.Find(name);
		// A GUITexture's pixelInset is already in screen pixels from the bottom left, so its
		// centre is used as it is. Any other object is projected through the main camera.
		if (o != null) return o.guiTexture ? o.guiTexture.pixelInset.center : Camera.main.WorldToScreenPoint(o.transform.position);
		// A trailing number picks among buttons with the same text: Retry 2 means the second
		// button reading Retry. A failed TryParse sets nth to 0, which is why the else puts it
		// back to 1. A number of 0 or less also takes the first button, because Skip ignores
		// counts below 1.
		int nth = 1, space = name.LastIndexOf(' ');
		if (space > 0 && int.TryParse(name[(space + 1)..], out nth)) name = name[..space];
		else nth = 1;
		// The buttons searched are the ones the last frame's OnGUI drew.
		var found = Engine.buttons.Where(b => b.text == name).Skip(nth - 1).Select(b => b.rect.center).ToList();
		if (found.Count == 0) throw new ArgumentException("nothing named " + name);
		// GUI rectangles count y from the top and the mouse counts it from the bottom, so y is
		// flipped. On a 480-pixel screen, a centre at y 100 becomes 380.
		return new Vector3(found[0].x, Screen.height - found[0].y, 0);
	}

	static void Build(int level)
	{
		// Every level other than 0 or 1, negatives included, builds the more-games scene.
		if (level == 0) Menu();
		else if (level == 1) Game();
		else More();
	}

	static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		var o = new GameObject(name);
		if (parent != null) o.transform.parent = parent.transform;
		o.transform.position = new Vector3(x, y, z);
		return o;
	}

	static Texture2D Art(string name) => new Texture2D { name = name };

	static GUITexture Overlay(GameObject o, float x, float y, float width, float height, Texture2D image)
	{
		// Setting texture would print a line, but Say is silent while Load runs the builder, so
		// nothing prints here.
		var g = o.AddComponent<GUITexture>();
		g.pixelInset = new Rect(x, y, width, height);
		g.texture = image;
		return g;
	}

	static GUITexture Overlay(string name, float x, float y, float width, float height, GameObject parent = null) =>
		Overlay(Obj(name, parent), x, y, width, height, Art(name));

	static GUIText Text(string name, string text, GameObject parent = null)
	{
		var t = Obj(name, parent).AddComponent<GUIText>();
		t.text = text;
		return t;
	}

	static Collider Box(GameObject o, float width, float height, float depth, string tag = null, bool trigger = false)
	{
		var c = o.AddComponent<Collider>();
		c.size = new Vector3(width, height, depth);
		c.isTrigger = trigger;
		// A null tag leaves the object's tag as it is.
		if (tag != null) o.tag = tag;
		return c;
	}

	static UnityEngine.Animation Clips(GameObject o, params string[] looping)
	{
		var a = o.AddComponent<UnityEngine.Animation>();
		// Only the named clips loop. Any other clip is made on first use and stops at its length,
		// which is 1 s unless set.
		foreach (var clip in looping) a[clip].wrapMode = WrapMode.Loop;
		return a;
	}

	/// <summary>Scene 0: the mode buttons, the credits, the music and the menu's handlers.</summary>
	static void Menu()
	{
		var menu = Obj("mainmenu");
		var loading = Overlay("loading", 300, 200, 200, 80);
		loading.active = false;
		var click = new AudioClip { name = "click" };
		var swipe = new AudioClip { name = "swipe" };
		// Left column at x 300, from y 380 down in steps of 60. Right column at x 650, from y 400.
		// Each overlay is 200 by 50.
		var buttons = new (string name, btns role, float x, float y)[]
		{
			("btn_target", btns.Target, 300, 380), ("btn_chance", btns.Chance, 300, 320), ("btn_timed", btns.Timed, 300, 260),
			("btn_2player", btns.Player2, 300, 200), ("btn_practes", btns.Practis, 300, 140), ("btn_credit", btns.Credit, 650, 400),
			("btn_more", btns.MoreApps, 650, 340), ("btn_rate", btns.Rateus, 650, 280), ("btn_exit", btns.Exit, 650, 220),
		};
		var window = Overlay("credits", 100, 20, 500, 100).gameObject;
		window.AddComponent<credits>();
		window.active = false;
		foreach (var (name, role, x, y) in buttons)
		{
			var b = Obj(name, menu);
			var m = b.AddComponent<mainmenu>();
			m.btnsType = role;
			// Index 0 is the normal image and the one shown at first. Index 1 is the pressed one.
			m.level_tex2d = new[] { Art(name), Art(name + " pressed") };
			m.level_guitexture = Overlay(b, x, y, 200, 50, m.level_tex2d[0]);
			m.click_btnsSound = click;
			m.swipeSound = swipe;
			// All nine buttons share one loading overlay, one credits window and the same two
			// sounds.
			m.loading = loading.gameObject;
			m.creditgobj = window;
			b.AddComponent<AudioSource>();
			Clips(b);
		}
		Clips(Overlay("btn2_speaker", 20, 20, 60, 60, menu).gameObject);
		Obj("Ads").AddComponent<Ads>();
		var music = Obj("music");
		music.AddComponent<musiconoff>();
		music.AddComponent<AudioSource>().clip = new AudioClip { name = "menu music" };
		// global:: picks the Menu class rather than this method, which has the same name.
		Obj("Menu").AddComponent<global::Menu>();
	}

	/// <summary>
	/// Scene 1: the goal lies along -z. The keeper stands in it, the ten dive zones stand 3 units before it, and
	/// the two targets and the net inside it, so that a shot from any spot crosses a zone before its target.
	/// </summary>
	static void Game()
	{
		var camera = Obj("Main Camera", null, 0.18f, 3.33f, 8.2f);
		// MainMenu is not the tag; MainCamera is, the tag Unity's Camera.main looks for.
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		// Gives the camera clip 5 s, that is 250 frames at 0.02 s, before a non-looping play
		// stops.
		Clips(camera)["camera movement"].length = 5;
		camera.AddComponent<CameraIntro>().touchtoplay = Art("touch to play");
		camera.AddComponent<CameraMemory>();

		var estadio = Obj("estadio");
		estadio.transform.rotation = Quaternion.Euler(270, 270, 0);
		var keeper = Obj("keeper", estadio, -0.22f, 0, -53);
		keeper.AddComponent<Renderer>();
		Clips(keeper, "idle");
		keeper.AddComponent<goal_keeper>();
		var kit = keeper.AddComponent<uniform>();
		kit.goalkeeper = keeper;
		kit.textures = Enumerable.Range(1, 5).Select(i => Art("kit " + i)).ToArray();

		// The net is 16 by 5 and centred at y 2.5, so it spans x -8 to 8 and y 0 to 5. The inner
		// target spans y 3.0 to 4.2, and the outer one spans y 1.6 to 3.0.
		Box(Obj("net", null, 0, 2.5f, -55.5f), 16, 5, 0.2f);
		Box(Obj("target_insider", null, 5, 3.6f, -54), 1.2f, 1.2f, 0.2f, "target_insider");
		Box(Obj("target_outsider", null, 5, 2.3f, -54), 2.4f, 1.4f, 0.2f, "target_outsider");
		// These ten trigger boxes tile the same x -8 to 8, y 0 to 5 face of the net at z -50. For
		// example, RightUp, 3 wide at x 3.5, spans x 2 to 5 and y 2.5 to 5.
		foreach (var (type, x, y, width, height) in new (Type, float, float, float, float)[]
		{
			(typeof(centerlow), 0, 0.75f, 4, 1.5f), (typeof(centermedium), 0, 2.25f, 4, 1.5f), (typeof(centerhigh), 0, 4, 4, 2),
			(typeof(RightUp), 3.5f, 3.75f, 3, 2.5f), (typeof(rght_down), 3.5f, 1.25f, 3, 2.5f),
			(typeof(right_longhigh_jump), 6.5f, 3.75f, 3, 2.5f), (typeof(right_high_jumpdown), 6.5f, 1.25f, 3, 2.5f),
			(typeof(left_up), -3.5f, 3.75f, 3, 2.5f), (typeof(left_down), -3.5f, 1.25f, 3, 2.5f), (typeof(left_high_jump), -6.5f, 2.5f, 3, 5),
		})
		{
			var zone = Obj(type.Name, null, x, y, -50);
			Box(zone, width, height, 1, null, true);
			// Each zone component is added by type. Its public GoalKeeper field, read by
			// reflection, receives the keeper.
			type.GetField("GoalKeeper").SetValue(zone.AddComponent(type), keeper);
		}

		var ball = Obj("soccer_ball", null, 0, 0.38f, 0);
		Box(ball, 0.5f, 0.5f, 0.5f, "football");
		ball.AddComponent<Rigidbody>();
		ball.AddComponent<touchonfootball>();
		var shot = ball.AddComponent<throwball>();
		shot.speed = 2;
		shot.shadow = Obj("shadow", null, 0, 0.21f, 0);
		shot.particlemouse = Obj("particle", null, 0, -100, 0);
		shot.score_text = Text("score", "000");
		shot.goaltexture = Overlay("goal", 300, 420, 200, 50).gameObject;
		shot.goaltexture.active = false;
		shot.time_text = Text("time", "");
		shot.time_text.active = false;
		shot.time_texture = Overlay("clock", 20, 420, 60, 50).gameObject;
		shot.time_texture.active = false;
		shot.player_2D = new[] { Art("player 1"), Art("player 2") };
		shot.player_gui = Overlay(Obj("player"), 100, 420, 100, 50, shot.player_2D[0]);
		shot.player_gui.active = false;
		// Images 0 to 5 are named by count. The overlay starts on index 5.
		shot.ball_texture2d = Enumerable.Range(0, 6).Select(i => Art(i + " balls")).ToArray();
		shot.ball_gui = Overlay(Obj("balls"), 600, 420, 100, 50, shot.ball_texture2d[5]);
		shot.ball_gui.active = false;
		shot.Bar = Art("power bar");

		var player = Obj("SoccerPlayer", null, 3, 0, -10);
		Clips(player);
		player.AddComponent<animationclips>();
		// The areas stand at z -20. Areas 1 and 2 span x 1 to 20 and -20 to -1. Area 3 spans y 0
		// to 2 in the middle, and area 4 spans y 2 to 10.
		foreach (var (no, x, y, width, height) in new[] { (1, 10.5f, 5, 19, 10), (2, -10.5f, 5, 19, 10), (3, 0, 1, 2, 2), (4, 0, 6, 2, 8) })
		{
			var area = Obj("area " + no, null, x, y, -20);
			Box(area, width, height, 1, null, true);
			var detect = area.AddComponent<detect_ball_direction>();
			detect.football = ball;
			detect.no = no;
		}
		var runner = Obj("runner", null, -3, 0, -10);
		Clips(runner, "idle");
		// global:: picks the script class named Animation, not UnityEngine.Animation.
		runner.AddComponent<global::Animation>();
		var follow = Obj("follow camera", null, 0, 6, 12);
		follow.AddComponent<SmoothFollow>().target = ball.transform;
		var marker = Obj("ball marker").AddComponent<FollowTransform>();
		marker.targetTransform = ball.transform;
		marker.faceForward = true;
		Obj("crowd", null, 10, 0, -30).AddComponent<facetocamera>();
		var health = Obj("health").AddComponent<HealthBar>();
		health.Bar = Art("health bar");
		health.remaining_width = 50;

		Overlay("touchtoplay", 250, 190, 300, 100).gameObject.AddComponent<touchtoplay>();
		Overlay("btn next", 700, 20, 80, 50).gameObject.AddComponent<next>();
		Overlay("pause", 720, 400, 60, 60).gameObject.AddComponent<pause>();
		var over = Obj("gameover").AddComponent<gameover>();
		over.panel = Obj("panel", over.gameObject);
		over.result_text = Text("result", "", over.panel);
		foreach (var (role, y) in new[] { (btns_warning.resume, 260), (btns_warning.retry, 200), (btns_warning.mainmenu, 140) })
		{
			var b = Overlay(role == btns_warning.mainmenu ? "main menu" : role.ToString(), 300, y, 200, 50, over.panel).gameObject;
			// Each button gets its own gameover component with its role. The one on the gameover
			// object keeps the default pause role.
			b.AddComponent<gameover>().btnsType = role;
			// Only resume is kept, because show turns it on for a pause and off at game over.
			if (role == btns_warning.resume) over.resume_btn = b;
		}
		// The panel starts hidden, and show turns it on.
		over.panel.active = false;
		Obj("Ads").AddComponent<Ads>();
	}

	/// <summary>Scene 2: the list of more games, the one-row strip, and the menubtns buttons.</summary>
	static void More()
	{
		var games = Obj("moregames").AddComponent<moregames>();
		games.IconGame = Enumerable.Range(1, 4).Select(i => Art("game " + i + " icon")).ToArray();
		// These arrays run in parallel: index i across all of them describes game i+1.
		games.textHeading = Enumerable.Range(1, 4).Select(i => "Game " + i).ToArray();
		games.textDetail = Enumerable.Range(1, 4).Select(i => "About game " + i).ToArray();
		games.marketLink = Enumerable.Range(1, 4).Select(i => "market://details?id=game" + i).ToArray();
		games.title = Art("more games");
		// One Font object serves as both fonts here and in the strip.
		games.fontHeading = games.fontdetail = new Font { name = "heading" };
		var strip = Obj("moregames1").AddComponent<moregames1>();
		strip.IconGame = new[] { Art("strip icon") };
		strip.textHeading = new[] { "Featured game" };
		strip.textDetail = new[] { "About the featured game" };
		strip.fontHeading = strip.fontdetail = games.fontHeading;
		var position = Text("touch position", "");
		// The buttons sit at x 20, 220, 420 and 620, 150 wide, and all share the one
		// touch-position text.
		int x = 20;
		foreach (var type in new[] { "replay", "credit", "more", "quit" })
		{
			var b = Obj(type).AddComponent<menubtns>();
			b.btn_type = type;
			b.normalBtnImage = Art(type);
			b.SelecterBtnImage = Art(type + " selected");
			b.BtnGuiTexture = Overlay(b.gameObject, x, 10, 150, 50, b.normalBtnImage);
			b.gui_postion = position;
			x += 200;
		}
	}
}
