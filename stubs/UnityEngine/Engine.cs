// Stand-in for the Unity engine (UnityEngine.dll), part 2: the player loop and the engine's static services.
// Engine is not an engine type: it is the loop that the example host and the tests call, one frame at a time.
// There are no scene files, no Java side and no screen: what the scripts ask of them is kept or printed.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public static class Engine {
		internal static readonly List<GameObject> scene = new List<GameObject>();
		static readonly List<(double at, Action action)> later = new List<(double, Action)>();
		internal static double time;
		internal static float deltaTime;
		internal static int frames;

		/// <summary>Every object of the open scene, children included.</summary>
		public static IReadOnlyList<GameObject> objects => scene;

		/// <summary>
		/// One frame of dt seconds: Start for behaviours that have not started, then Update, the due invokes and
		/// coroutines, OnGUI, and what was put off until now (destroys, the plug-ins' answers). The press of the
		/// frame is then used up.
		/// </summary>
		public static void Frame(float dt) {
			frames++;
			deltaTime = dt;
			time += dt;
			foreach (var behaviour in Live().Where(b => !b.started)) {
				behaviour.started = true;
				behaviour.Call("Start");
			}
			foreach (var behaviour in Live()) behaviour.Call("Update");
			foreach (var behaviour in Live()) behaviour.RunRoutines();
			foreach (var behaviour in Live()) behaviour.Call("OnGUI");
			Input.pressed = false;
			foreach (var due in later.Where(d => d.at <= time + 1e-6).ToList()) {
				later.Remove(due);
				due.action();
			}
		}

		static List<MonoBehaviour> Live() =>
			scene.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<MonoBehaviour>()).Where(b => b && b.enabled).ToList();

		/// <summary>A press at this screen point (y from the bottom), seen by the next frame only.</summary>
		public static void Press(Vector2 at) {
			Input.mousePosition = new Vector3(at.x, at.y, 0);
			Input.pressed = true;
		}

		/// <summary>Opens a new scene: every object not kept by DontDestroyOnLoad is destroyed.</summary>
		public static void NewScene() {
			foreach (var root in scene.Where(g => g.transform.parent == null && !g.kept).ToList()) Kill(root);
			GUI.shown.Clear();
		}

		/// <summary>Everything the stand-ins hold back to a new start, kept objects included (for the tests).</summary>
		public static void Reset() {
			foreach (var root in scene.Where(g => g.transform.parent == null).ToList()) Kill(root);
			later.Clear();
			GUI.shown.Clear();
			time = frames = 0;
			Input.pressed = false;
			Screen.width = 1280;
			Screen.height = 800;
			PlayerPrefs.values.Clear();
			Application.requested = null;
			PlayGameServices.Reset();
			GoogleIAB.inventory.Clear();
			WebViewTest.ismoreGamesShowing = false;
		}

		internal static void Destroy(Object target, float delay) => Later(delay, () => Kill(target));

		/// <summary>Runs the action at the end of the frame that is seconds from now.</summary>
		internal static void Later(float seconds, Action action) => later.Add((time + seconds, action));

		// Awake for the behaviours of an object and its children that are now active and not yet awake.
		internal static void Awaken(GameObject gameObject) {
			if (!gameObject.activeInHierarchy) return;
			foreach (var behaviour in gameObject.GetComponents<MonoBehaviour>().Where(b => !b.awake)) {
				behaviour.awake = true;
				behaviour.Call("Awake");
			}
			foreach (var child in gameObject.transform.children.ToList()) Awaken(child.gameObject);
		}

		static void Kill(Object target) {
			if (!target) return;
			if (target is Component component) {
				Bury(component);
				component.gameObject.components.Remove(component);
				return;
			}
			var gameObject = (GameObject)target;
			foreach (var child in gameObject.transform.children.ToList()) Kill(child.gameObject);
			foreach (var each in gameObject.components.ToList()) Bury(each);
			gameObject.destroyed = true;
			gameObject.transform.parent = null;
			scene.Remove(gameObject);
		}

		static void Bury(Component component) {
			if (component is MonoBehaviour behaviour && behaviour.awake) {
				behaviour.Call("OnDisable");
				behaviour.Call("OnDestroy");
			}
			component.destroyed = true;
		}
	}

	public static class Time {
		public static float time => (float)Engine.time;
	}

	public static class Screen {
		public static int width = 1280;
		public static int height = 800;
	}

	public static class Input {
		internal static bool pressed;

		/// <summary>In screen pixels, y from the bottom.</summary>
		public static Vector3 mousePosition;

		public static bool GetMouseButtonDown(int button) => button == 0 && pressed;
	}

	public static class GUI {
		/// <summary>The rect of each button label drawn, for the host to find a button by its label.</summary>
		public static readonly Dictionary<string, Rect> shown = new Dictionary<string, Rect>();

		/// <summary>True in the frame of a press inside position, in GUI coordinates (y from the top).</summary>
		public static bool Button(Rect position, string text) {
			shown[text] = position;
			return Input.pressed && position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}
	}

	public static class Application {
		/// <summary>The last level asked for: there are no scene files to open.</summary>
		public static string requested;

		public static void LoadLevel(string name) => Ask("LoadLevel", name);

		public static void LoadLevelAsync(string levelName) => Ask("LoadLevelAsync", levelName);

		static void Ask(string how, string name) {
			requested = name;
			Debug.Log(how + ": " + name);
		}
	}

	/// <summary>Ints and strings in memory: 0 and "" for unset keys.</summary>
	public static class PlayerPrefs {
		public static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>();

		public static int GetInt(string key) => values.TryGetValue(key, out var value) && value is int number ? number : 0;

		public static void SetInt(string key, int value) => values[key] = value;

		public static string GetString(string key) => values.TryGetValue(key, out var value) && value is string text ? text : "";

		public static void SetString(string key, string value) => values[key] = value;
	}

	public static class Debug {
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Resources {
		/// <summary>A blank placeholder object named as asked, not in the scene.</summary>
		public static Object Load(string path) => new GameObject(path, false);
	}

	/// <summary>There is no Java side: a static call is printed with its class and arguments.</summary>
	public class AndroidJavaClass {
		readonly string className;

		public AndroidJavaClass(string className) {
			this.className = className;
		}

		public void CallStatic(string methodName, params object[] args) =>
			Debug.Log("java: " + className + "." + methodName + "(" + string.Join(", ", args) + ")");
	}
}
