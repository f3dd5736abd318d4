// The example host: the engine's host part for the game's scripts, on the stand-in of stubs/. It builds each
// script's scene from blank placeholders, runs the frames (60 a second) and takes typed commands, one a line,
// from standard input. See README.md for the commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Host {
	// The pieces each script looks up by name (GameObject.Find, transform.FindChild): children of its object.
	static readonly Dictionary<string, string> pieces = new Dictionary<string, string> {
		["StoreScript"] = "storebg StoreFrame noadd unlockbows levelunlock buyNoAds buyAllBows buyAllBowsLevels homebtn moregames_btn",
		["menuPageNew"] = "t1 t2 t3 t4 t5 menubg play_btn settings_btn moregames_btn store_btn",
		["menuScriptNSR"] = "menubg title_archery title_3d play_glow play_btn settings_btn moregames_btn store_btn leader achive",
		["LevelFailScript"] = "lf_bg_black lf_main tryagnbtn moregameslf home_btn store_btn",
		["GameWin"] = "score_text totalscore_text home_btn moregames_btn lc_bg_black lc_main",
		["BonusLevelComplete"] = "coinsearned_text score_text totalscore_text lc_bg_black bonus_lc_bg bonus_nextbtn",
		["bonusPopupScript"] = "bonus_popup lc_bg_black",
		["BowSwitcher"] = "bow1 bow2 bow3 bow4 bow5 bow6",
	};

	static readonly Type[] types = typeof(GameController).Assembly.GetTypes().Concat(typeof(MonoBehaviour).Assembly.GetTypes()).ToArray();

	const float frame = 1 / 60f;

	public static void Main() {
		string line;
		while ((line = Console.ReadLine()) != null) {
			try {
				Run(line);
			} catch (Exception e) {
				Console.WriteLine(line + ": " + e.Message);
			}
		}
	}

	public static void Run(string line) {
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		var rest = string.Join(" ", words.Skip(1));
		switch (words[0]) {
			case "load": Load(words.Skip(1).ToArray()); break;
			case "wait": for (int i = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) * 60); i > 0; i--) Engine.Frame(frame); break;
			case "tap": Tap(rest); break;
			case "send": Send(words[1], words.Length > 2 ? words[2] : null); break;
			case "set": Set(words[1], words[2]); break;
			case "prefs": foreach (var pref in PlayerPrefs.values) Console.WriteLine(pref.Key + " = " + pref.Value); break;
			case "show": foreach (var each in Engine.objects) Console.WriteLine(Describe(each)); break;
			default: throw new ArgumentException("unknown command");
		}
	}

	/// <summary>A new scene holding these scripts, each on an object of its own; Awake and Start run.</summary>
	public static MonoBehaviour[] Load(params string[] scripts) {
		Engine.NewScene();
		var loaded = scripts.Select(Build).ToArray();
		Engine.Frame(0);
		return loaded;
	}

	// As a scene does, the script's fields are filled before its object turns on and Awake runs.
	static MonoBehaviour Build(string script) {
		var type = types.FirstOrDefault(t => t.Name == script && t.IsSubclassOf(typeof(MonoBehaviour))) ?? throw new ArgumentException("no script " + script);
		var root = new GameObject(script);
		root.SetActive(false);
		foreach (var name in pieces.GetValueOrDefault(script, "").Split(' ', StringSplitOptions.RemoveEmptyEntries)) Piece(root, name);
		var behaviour = (MonoBehaviour)root.AddComponent(type);
		var fields = type.GetFields(BindingFlags.Public | BindingFlags.Instance);
		foreach (var field in fields.Where(f => f.GetValue(behaviour) == null)) field.SetValue(behaviour, Placeholder(root, field));
		if (fields.Any(f => f.FieldType == typeof(AudioClip))) root.AddComponent<AudioSource>();
		if (fields.Any(f => f.FieldType == typeof(Sprite[]))) root.AddComponent<SpriteRenderer>();
		root.SetActive(true);
		return behaviour;
	}

	// GUI pieces get a GUITexture with a pixel inset and no scale, names ending in _text a GUIText, bows a renderer.
	static GameObject Piece(GameObject root, string name) {
		var piece = new GameObject(name);
		piece.transform.parent = root.transform;
		if (name.EndsWith("_text")) piece.AddComponent<GUIText>();
		else if (name.StartsWith("bow")) piece.AddComponent<Renderer>();
		else {
			piece.AddComponent<GUITexture>().pixelInset = new Rect(0, 0, 128, 128);
			piece.transform.localScale = new Vector3(0, 0, 1);
		}
		return piece;
	}

	static object Placeholder(GameObject root, FieldInfo field) {
		var type = field.FieldType;
		if (type == typeof(GameObject)) return Piece(root, field.Name);
		if (type == typeof(AudioClip)) return new AudioClip { name = field.Name };
		if (type == typeof(Sprite[])) return Enumerable.Range(0, 5).Select(i => new Sprite { name = field.Name + i }).ToArray();
		if (!type.IsSubclassOf(typeof(Component))) return Activator.CreateInstance(type);
		var holder = new GameObject(field.Name);
		holder.transform.parent = root.transform;
		// The particles start off, and the script turns them on.
		holder.SetActive(type != typeof(ParticleSystem));
		return holder.AddComponent(type);
	}

	// Presses the centre of the named object's screen rect, or of the GUI button with that label, for one frame.
	static void Tap(string name) {
		var target = GameObject.Find(name);
		if (target && target.guiTexture) Engine.Press(target.guiTexture.GetScreenRect().center);
		else if (GUI.shown.TryGetValue(name, out var button)) Engine.Press(new Vector2(button.center.x, Screen.height - button.center.y));
		else throw new ArgumentException("nothing to tap named " + name);
		Engine.Frame(frame);
	}

	// Calls the method, static ones included, on the loaded scripts that have it, as the rest of the game would.
	static void Send(string method, string value) {
		var receivers = Engine.objects.Where(g => g.GetComponents<MonoBehaviour>().Any(b => b.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static) != null)).ToList();
		if (receivers.Count == 0) throw new ArgumentException("no loaded script has " + method);
		foreach (var receiver in receivers) receiver.SendMessage(method, value);
	}

	// Class.field VALUE sets a static field of the game, or an Inspector field of each loaded script of that class
	// (`send Start` then starts it again with the new value); KEY NUMBER sets an int PlayerPrefs key.
	static void Set(string name, string value) {
		var dot = name.IndexOf('.');
		if (dot < 0) {
			PlayerPrefs.SetInt(name, int.Parse(value));
			return;
		}
		var field = types.FirstOrDefault(t => t.Name == name[..dot])?.GetField(name[(dot + 1)..], BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance)
			?? throw new ArgumentException("no field " + name);
		var owners = field.IsStatic ? new object[] { null } : Engine.objects.SelectMany(g => g.GetComponents<MonoBehaviour>()).Where(field.DeclaringType.IsInstanceOfType).ToArray();
		foreach (var owner in owners) field.SetValue(owner, Convert.ChangeType(value, field.FieldType, CultureInfo.InvariantCulture));
	}

	static string Describe(GameObject each) {
		var line = each.name + (each.activeInHierarchy ? "" : " (off)") + " at " + each.transform.position;
		var transform = each.transform;
		if (transform.localScale.ToString() != "(1, 1, 1)") line += " scale " + transform.localScale;
		if (transform.eulerAngles.ToString() != "(0, 0, 0)") line += " angles " + transform.eulerAngles;
		var texture = each.guiTexture;
		if (texture) line += " rect " + texture.GetScreenRect() + " alpha " + texture.color.a.ToString("0.##", CultureInfo.InvariantCulture);
		var text = each.guiText?.text ?? each.GetComponent<TextMesh>()?.text;
		if (text != null) line += " text \"" + text + "\"";
		var renderer = each.renderer;
		if (renderer) line += renderer is SpriteRenderer sprites ? " sprite " + sprites.sprite : " renderer " + (renderer.enabled ? "on" : "off");
		if (each.audio && each.audio.isPlaying) line += " playing " + each.audio.clip;
		return line;
	}
}
