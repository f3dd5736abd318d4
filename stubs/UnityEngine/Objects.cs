// Stand-in for the Unity engine (UnityEngine.dll), part 1: objects and components. A plain stand-in, not a
// rebuilt engine: only the types and members that the game's scripts call, with the behaviour they rely on.
// Nothing is drawn; the art is not in the repository.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		internal bool destroyed;

		public virtual string name { get; set; }

		/// <summary>False when null or destroyed.</summary>
		public static implicit operator bool(Object obj) => obj is not null && !obj.destroyed;

		public override string ToString() => name;

		/// <summary>Puts a copy of a GameObject into the open scene.</summary>
		public static Object Instantiate(Object original) {
			if (original is not GameObject source) return original;
			var copy = new GameObject(source.name + "(Clone)");
			copy.transform.position = source.transform.position;
			copy.transform.localScale = source.transform.localScale;
			copy.transform.eulerAngles = source.transform.eulerAngles;
			foreach (var component in source.components.Where(c => c is not Transform)) copy.AddComponent(component.GetType());
			return copy;
		}

		/// <summary>Removes the object, with its children, t seconds from now (at the end of the frame).</summary>
		public static void Destroy(Object obj, float t = 0) => Engine.Destroy(obj, t);

		/// <summary>Keeps the object when the host opens another scene.</summary>
		public static void DontDestroyOnLoad(Object target) => ((target as Component)?.gameObject ?? (GameObject)target).kept = true;
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf = true;
		internal bool kept;

		public Transform transform { get; }

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene) {
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			if (inScene) Engine.scene.Add(this);
		}

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>Turning an object on wakes the behaviours that it and its children carry.</summary>
		public void SetActive(bool value) {
			activeSelf = value;
			Engine.Awaken(this);
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type componentType) {
			var component = (Component)Activator.CreateInstance(componentType);
			component.gameObject = this;
			components.Add(component);
			Engine.Awaken(this);
			return component;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();

		public GUITexture guiTexture => GetComponent<GUITexture>();
		public GUIText guiText => GetComponent<GUIText>();
		public Renderer renderer => GetComponent<Renderer>();
		public AudioSource audio => GetComponent<AudioSource>();

		/// <summary>An active object of the open scene with this name, at any depth.</summary>
		public static GameObject Find(string name) => Engine.scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

		/// <summary>Calls the method by name on each behaviour of this object that has it.</summary>
		public void SendMessage(string methodName, object value = null) {
			foreach (var behaviour in GetComponents<MonoBehaviour>()) behaviour.Call(methodName, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public GUITexture guiTexture => gameObject.guiTexture;
		public GUIText guiText => gameObject.guiText;
		public Renderer renderer => gameObject.renderer;
		public AudioSource audio => gameObject.audio;

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		public void SendMessage(string methodName, object value = null) => gameObject.SendMessage(methodName, value);
	}

	public class Behaviour : Component {
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awake, started;
		readonly List<Routine> routines = new List<Routine>();

		class Routine {
			public IEnumerator steps;
			public string invoked;
			public double at;
			public int frame;
		}

		public static void print(object message) => Debug.Log(message);

		public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, -1);

		/// <summary>Calls the method by name after time seconds, then every repeatRate seconds (never when it is negative).</summary>
		public void InvokeRepeating(string methodName, float time, float repeatRate) =>
			Begin(new Routine { steps = Invoking(methodName, time, repeatRate), invoked = methodName });

		public void CancelInvoke(string methodName) => routines.RemoveAll(r => r.invoked == methodName);

		public void StartCoroutine(IEnumerator routine) => Begin(new Routine { steps = routine });

		IEnumerator Invoking(string methodName, float time, float repeatRate) {
			yield return new WaitForSeconds(time);
			do {
				Call(methodName);
				yield return new WaitForSeconds(repeatRate);
			} while (repeatRate >= 0);
		}

		void Begin(Routine routine) {
			routines.Add(routine);
			Step(routine);
		}

		// A routine runs on to its next yield: null waits for the next frame, WaitForSeconds for its time.
		void Step(Routine routine) {
			routine.frame = Engine.frames;
			if (!routine.steps.MoveNext()) {
				routines.Remove(routine);
				return;
			}
			routine.at = Engine.time + ((routine.steps.Current as WaitForSeconds)?.seconds ?? 0);
		}

		internal void RunRoutines() {
			foreach (var routine in routines.ToList())
				if (routines.Contains(routine) && routine.frame != Engine.frames && routine.at <= Engine.time + 1e-6) Step(routine);
		}

		/// <summary>Calls a method of this script by name, private and static ones included; nothing when it has none.</summary>
		internal void Call(string methodName, object value = null) {
			const BindingFlags any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
			var method = GetType().GetMethod(methodName, any);
			if (method == null) return;
			var parameters = method.GetParameters();
			var args = parameters.Length == 0 ? null : new[] { Convert.ChangeType(value, parameters[0].ParameterType, CultureInfo.InvariantCulture) };
			method.Invoke(method.IsStatic ? null : this, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	public class Transform : Component {
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 eulerAngles;

		public Transform parent {
			get => parentTransform;
			set {
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public Quaternion rotation {
			get => new Quaternion { eulerAngles = eulerAngles };
			set => eulerAngles = value.eulerAngles;
		}

		/// <summary>A direct child with this name.</summary>
		public Transform FindChild(string name) => children.FirstOrDefault(c => c.name == name);

		public void Rotate(Vector3 eulers) => eulerAngles = eulerAngles + eulers;
	}

	public class GUITexture : Behaviour {
		public Rect pixelInset;
		public Color color = new Color(1, 1, 1, 1);

		/// <summary>
		/// The pixel inset moved by position × screen size; localScale × screen size is added to the width and
		/// height, centred on the position.
		/// </summary>
		public Rect GetScreenRect() {
			Vector3 at = transform.position, scale = transform.localScale;
			float grownWidth = scale.x * Screen.width, grownHeight = scale.y * Screen.height;
			return new Rect(at.x * Screen.width + pixelInset.x - grownWidth / 2, at.y * Screen.height + pixelInset.y - grownHeight / 2,
				pixelInset.width + grownWidth, pixelInset.height + grownHeight);
		}
	}

	public class GUIText : Behaviour {
		public string text;
		public int fontSize;
	}

	public class TextMesh : Component {
		public string text;
	}

	public class Renderer : Behaviour { }

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
	}

	public class Sprite : Object { }

	public class ParticleSystem : Component { }

	public class AudioClip : Object { }

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool isPlaying { get; private set; }

		public void Play() {
			isPlaying = true;
			Debug.Log("audio: play " + clip);
		}

		public void Stop() {
			isPlaying = false;
			Debug.Log("audio: stop " + clip);
		}
	}

	public class GUIStyle { }
}
