using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The host's part: builds each level as its scene file would wire it (a public field gets the
/// object, widget or placeholder of its own name unless the level names another), and turns a
/// player's commands into input and frames of the stand-in engine.
/// </summary>
public static class Host
{
	const double Step = 0.02;

	public static void Levels()
	{
		// Parsing and printing below use the invariant culture, so "wait 1.5" and "touch 10.5 20"
		// read "." as the decimal point on any machine.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// These numbers must match the Application.LoadLevel calls: the menu's Race button loads
		// 2, and the finish panel's Home and Replay load 0 and 1.
		Engine.Level(0, Menu);
		Engine.Level(1, Race);
		Engine.Level(2, () => Add<LoadingScene>("Loading"));
		Engine.Level(3, Match);
		Engine.Level(4, LevelComplete);
	}

	static void Menu()
	{
		Add<MenuClass>("MenuClass");
		Obj("SettingPanal").SetActive(false);
		Obj("SoundOffButton").SetActive(false);
		Obj("Auto_Checked").SetActive(false);
		Add<MenueButtonSounds>("Sounds").gameObject.AddComponent<AudioSource>();
		Obj("Share").AddComponent<SharePlugin>();
		Button<Menu_GUIButton>("Setting", 650, 300, "MenuBtnType", MenuButton.Setting, "window", Obj("Setting"));
		Button<Menu_GUIButton>("Exit", 650, 380, "MenuBtnType", MenuButton.Exit);
		Add<Menu_GUI>("MenuGUI", "menu", Obj("Setting"));
	}

	static void Race()
	{
		Obj("bus").AddComponent<Rigidbody>();
		Obj("bus").AddComponent<CarControl>();
		// Finish_Line sits on the bus, so the enter and hit commands, which message "bus", reach
		// it.
		Add<Finish_Line>("bus");
		Add<GamePlayClass>("GamePlayPanal");
		Add<PasuedClass>("PausePanal", "GamePanal", Obj("GamePlayPanal"));
		// Fields whose objects carry other names are passed explicitly.
		Add<FinishPanalClass>("FinishPanal", "HomeButton", Obj("FinishHome"), "ReplayButton", Obj("FinishReplay"),
			"BestTime", Obj("FinishBest").AddComponent<UILabel>());
		Add<LapTimer>("LapTimer");
		Add<CountDown_GUI>("CountDown");
		Add<PlayModeButtonSounds>("Sounds").gameObject.AddComponent<AudioSource>();
		Obj("unityAds").AddComponent<GUITexture>().texture = new Texture2D { name = "unity ad" };
		// These start hidden. They are deactivated after the Add calls so the fields still point
		// at them. Send cannot reach them until something shows them, because GameObject.Find
		// skips inactive objects.
		foreach (var name in new[] { "PausePanal", "FinishPanal", "NewBestSprite" }) Obj(name).SetActive(false);
	}

	static void Match()
	{
		Add<matchwith>("Match", "flages_texture2d", Textures("flag0", "flag1", "flag2", "flag3"),
			"match_status", Textures("group1", "group2", "semifinal", "final"));
	}

	static void LevelComplete()
	{
		Button<levelcompleted>("Mainmenu", 100, 200, "BtnType", Btn.Mainmenu);
		Button<levelcompleted>("Replay", 350, 200, "BtnType", Btn.Replay);
		Button<levelcompleted>("Next_half", 600, 200, "BtnType", Btn.Next_half);
	}

	/// <summary>
	/// Gives the object an up and down texture pair, a 100 by 50 inset at (x, y) and an
	/// AudioSource. The level_ pairs are appended after the caller's, and Add takes the first
	/// match, so a caller's own pair would win.
	/// </summary>
	static T Button<T>(string name, float x, float y, params object[] set) where T : levelcompleted
	{
		var textures = Textures(name + "_up", name + "_down");
		var look = Obj(name).AddComponent<GUITexture>();
		look.pixelInset = new Rect(x, y, 100, 50);
		look.texture = textures[0];
		Obj(name).AddComponent<AudioSource>();
		return Add<T>(name, set.Concat(new object[] { "level_guitexture", look, "level_tex2d", textures }).ToArray());
	}

	/// <summary>
	/// set holds name and value pairs. A public instance field named in set takes the element after
	/// the name, and a name in the last slot throws. Other fields are filled by Make only while
	/// null, so initialised references and all value-type fields keep their values.
	/// </summary>
	static T Add<T>(string on, params object[] set) where T : Component
	{
		var c = Obj(on).AddComponent<T>();
		foreach (var f in typeof(T).GetFields().Where(f => !f.IsStatic))
		{
			int i = Array.IndexOf(set, f.Name);
			if (i >= 0) f.SetValue(c, set[i + 1]);
			else if (f.GetValue(c) == null) f.SetValue(c, Make(f.FieldType, f.Name, typeof(T).Name));
		}
		return c;
	}

	/// <summary>
	/// A GameObject field gets the object of its own name, and a component field gets that object's
	/// existing or new component. Textures and clips are new and named after the owner and field,
	/// as in "LapTimer.signalTexture1". Other types stay null.
	/// </summary>
	static object Make(Type type, string name, string owner)
	{
		if (type == typeof(GameObject)) return Obj(name);
		if (type.IsSubclassOf(typeof(Component))) return Obj(name).GetComponent(type) ?? Obj(name).AddComponent(type);
		if (type == typeof(Texture) || type == typeof(Texture2D)) return new Texture2D { name = owner + "." + name };
		if (type == typeof(AudioClip)) return new AudioClip { name = owner + "." + name };
		return null;
	}

	static Texture2D[] Textures(params string[] names)
	{
		return names.Select(n => new Texture2D { name = n }).ToArray();
	}

	/// <summary>
	/// A name already in Engine.objects always gets that same object back.
	/// </summary>
	static GameObject Obj(string name)
	{
		return Engine.objects.FirstOrDefault(o => o.name == name) ?? new GameObject(name);
	}

	/// <summary>One command of the player's; input is taken in the frame that follows it.</summary>
	public static void Do(string line)
	{
		// Repeated spaces are ignored. A blank line does nothing and runs no frame. A missing
		// argument throws.
		var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		switch (w[0])
		{
			case "scene": Engine.Load(int.Parse(w[1])); break;
			case "tap": Send(w[1], "OnClick"); break;
			case "press": Send(w[1], "OnPress", true); break;
			case "release": Send(w[1], "OnPress", false); break;
			case "key": Engine.keys.Add(Enum.Parse<KeyCode>(w[1])); break;
			case "mouse":
				foreach (var message in new[] { "OnMouseEnter", "OnMouseUp", "OnMouseExit" }) Send(w[1], message);
				break;
			// The Began touch is seen in one frame and the Ended touch in the frame run at the
			// end, so a touch spans two frames.
			case "touch":
				var at = new Vector2(float.Parse(w[1]), float.Parse(w[2]));
				Engine.touches = new[] { new Touch { position = at, phase = TouchPhase.Began } };
				Engine.click = at;
				Engine.Frame(Step);
				Engine.touches = new[] { new Touch { position = at, phase = TouchPhase.Ended } };
				break;
			case "enter":
			case "hit":
				var other = new GameObject(w[1]) { tag = w.Length > 2 ? w[2] : "Untagged" };
				if (w[0] == "enter") Send("bus", "OnTriggerEnter", other.AddComponent<Collider>());
				else Send("bus", "OnCollisionEnter", new Collision { gameObject = other });
				break;
			case "wait":
				// Seconds are rounded to whole 0.02 s frames. "wait 1" runs 50 frames, while "wait
				// 0.01" rounds half to even, to 0, and runs none.
				for (int i = (int)Math.Round(double.Parse(w[1]) / Step); i > 0; i--) Engine.Frame(Step);
				return;
			// An integer is tried first, so "3" is stored as an int and "3.5" as a float. Anything
			// else is stored as a string.
			case "pref":
				int n;
				float f;
				if (int.TryParse(w[2], out n)) PlayerPrefs.SetInt(w[1], n);
				else if (float.TryParse(w[2], out f)) PlayerPrefs.SetFloat(w[1], f);
				else PlayerPrefs.SetString(w[1], w[2]);
				return;
			case "platform": Application.platform = Enum.Parse<RuntimePlatform>(w[1]); return;
			case "show": Show(); return;
			case "prefs":
				foreach (var p in PlayerPrefs.saved) Console.WriteLine(p.Key + " = " + p.Value);
				return;
			default: Console.WriteLine("unknown command: " + w[0]); return;
		}
		// Every command that reaches here is followed by one 0.02 s frame, in which its queued
		// input runs. The commands that return early advance no time.
		Engine.Frame(Step);
	}

	/// <summary>
	/// The lookup happens when the frame runs the queued input, so it finds whatever is active at
	/// that point.
	/// </summary>
	static void Send(string name, string message, object value = null)
	{
		Engine.input += () =>
		{
			var target = GameObject.Find(name);
			if (target == null) Console.WriteLine("no active object named " + name);
			else target.SendMessage(message, value);
		};
	}

	static void Show()
	{
		// Only objects that are active themselves are listed.
		foreach (var o in Engine.objects.Where(o => o.activeSelf))
		{
			var label = o.GetComponent<UILabel>();
			var text = o.GetComponent<GUIText>();
			var look = o.GetComponent<GUITexture>();
			if (label != null) Console.WriteLine("label " + o.name + ": " + label.text);
			if (text != null) Console.WriteLine("text " + o.name + ": " + text.text);
			if (look != null) Console.WriteLine("texture " + o.name + ": " + (look.texture == null ? "none" : look.texture.name));
		}
		foreach (var d in Engine.drawn) Console.WriteLine("gui " + d);
		Console.WriteLine("volume " + AudioListener.volume);
	}
}
