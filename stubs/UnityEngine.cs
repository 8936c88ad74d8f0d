// Stand-in for the Unity engine (UnityEngine): not the engine, only the members that src/ calls.
// It runs the scripts headless at a fixed 60 frames a second; Engine holds the objects, the scenes
// that the start builds, the frame loop and the typed input, and prints the screen as text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

#pragma warning disable 660, 661
namespace UnityEngine {

public class Object {
	internal bool destroyed;
	string objectName;
	public virtual string name { get { return objectName; } set { objectName = value; } }

	// As in the engine, a destroyed object compares equal to null and converts to false.
	public static implicit operator bool(Object o) { return !(o is null) && !o.destroyed; }
	public static bool operator ==(Object a, Object b) { return !a || !b ? !a && !b : ReferenceEquals(a, b); }
	public static bool operator !=(Object a, Object b) { return !(a == b); }

	internal object Copy() { return MemberwiseClone(); }

	public static T Instantiate<T>(T original) where T : Object {
		GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
		var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
		GameObject copy = Engine.Clone(source, map);
		foreach (Component c in map.Values.OfType<Component>())
			for (Type t = c.GetType(); t != typeof(Object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					object v = f.GetValue(c);
					if (v is List<Transform> list) f.SetValue(c, list.Select(x => (Transform)map[x]).ToList());
					else if (v is Events.UnityEvent e) f.SetValue(c, e.Remap(map));
					else if (v != null && map.TryGetValue(v, out object mapped)) f.SetValue(c, mapped);
				}
		copy.name = source.name + "(Clone)";
		copy.transform.parentTransform = null;
		copy.transform.localPosition = source.transform.position;
		Engine.Wake(copy);
		return (T)map[original];
	}

	public static void Destroy(Object obj, float t = 0f) {
		if (obj) Engine.pendingDestroy.Add((obj, Engine.time + t));
	}

	public static void DontDestroyOnLoad(Object target) {
		Transform t = ((target as GameObject) ?? ((Component)target).gameObject).transform;
		t.root.gameObject.kept = true;
	}

	public static T[] FindObjectsOfType<T>() where T : Object {
		return Engine.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().ToArray();
	}

	public static T FindObjectOfType<T>() where T : Object { return FindObjectsOfType<T>().FirstOrDefault(); }
}

public sealed class GameObject : Object {
	internal List<Component> components = new List<Component>();
	internal bool activeSelf = true, kept;

	public GameObject(string name, params Type[] components) {
		this.name = name;
		Transform t = components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
		t.gameObject = this;
		this.components.Add(t);
		Engine.objects.Add(this);
		foreach (Type type in components.Where(c => c != typeof(RectTransform))) AddComponent(type);
	}

	public Transform transform { get { return (Transform)components[0]; } }

	public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

	/// <summary>
	/// Unlike Unity, no OnEnable or OnDisable is called here; turning an object on only wakes
	/// behaviours not yet awoken.
	/// </summary>
	public void SetActive(bool value) {
		activeSelf = value;
		if (value && !Engine.building) Engine.Wake(this);
	}

	public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

	public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

	public Component AddComponent(Type type) {
		foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
			if (!components.Any(c => r.m_Type0.IsInstanceOfType(c))) AddComponent(r.m_Type0);
		var component = (Component)Activator.CreateInstance(type);
		component.gameObject = this;
		components.Add(component);
		if (!Engine.building) Engine.Wake(this);
		return component;
	}

	// Only DontRequireReceiver is asked for: an object with no such method is passed over.
	public void SendMessage(string methodName, SendMessageOptions options) {
		foreach (MonoBehaviour m in components.OfType<MonoBehaviour>().ToArray()) Engine.Send(m, methodName);
	}

	public static GameObject Find(string name) {
		return Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
	}
}

public enum SendMessageOptions { DontRequireReceiver }

public class Component : Object {
	public GameObject gameObject { get; internal set; }
	public Transform transform { get { return gameObject.transform; } }
	public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
	public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
}

public class Transform : Component {
	internal Transform parentTransform;
	internal List<Transform> children = new List<Transform>();
	public Vector3 localPosition;
	public Vector3 localScale = new Vector3(1, 1, 1);
	/// <summary>
	/// Kept as set, unlike Unity, which reads angles back in the range 0 to 360, so -90 stays -90
	/// here.
	/// </summary>
	public Vector3 eulerAngles;

	// World position is the parent's position plus the local one: no rotation or scale is passed on.
	public Vector3 position {
		get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
		set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
	}

	public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

	// A new parent keeps the world position.
	public Transform parent {
		get { return parentTransform; }
		set {
			Vector3 world = position;
			parentTransform?.children.Remove(this);
			parentTransform = value;
			value?.children.Add(this);
			position = world;
		}
	}
}

public class RectTransform : Transform {
	public Vector2 sizeDelta;
	public Rect rect { get { return new Rect(-sizeDelta.x / 2, -sizeDelta.y / 2, sizeDelta.x, sizeDelta.y); } }
}

public class MonoBehaviour : Component {
	internal bool awoken, started;
	public static void print(object message) { Debug.Log(message); }
	/// <summary>
	/// The routine runs to its first yield at once, as in Unity, but a plain yield started before
	/// the coroutine pass resumes in the same frame here, while Unity waits for the next frame.
	/// </summary>
	public void StartCoroutine(IEnumerator routine) { Engine.Step(this, routine); }
}

[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
public class RequireComponent : Attribute {
	public Type m_Type0;
	public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
}

public class WaitForSeconds {
	internal float seconds;
	public WaitForSeconds(float seconds) { this.seconds = seconds; }
}

public class AsyncOperation {
	internal int scene;
	public float progress { get; internal set; }
}

public class Camera : Component {
	public float aspect = (float)Screen.width / Screen.height;
	public float orthographicSize = 5;

	/// <summary>
	/// Returns the first active Camera of any tag, whereas Unity looks for the camera tagged
	/// MainCamera.
	/// </summary>
	public static Camera main { get { return FindObjectOfType<Camera>(); } }

	/// <summary>
	/// Always orthographic and the result's z is always 0, whereas Unity's answer carries depth
	/// from the camera and the point's z.
	/// </summary>
	public Vector3 ScreenToWorldPoint(Vector3 point) {
		float x = (point.x / Screen.width * 2 - 1) * orthographicSize * aspect, y = (point.y / Screen.height * 2 - 1) * orthographicSize;
		double a = transform.eulerAngles.z * Math.PI / 180;
		Vector3 p = transform.position;
		return new Vector3(p.x + (float)(x * Math.Cos(a) - y * Math.Sin(a)), p.y + (float)(x * Math.Sin(a) + y * Math.Cos(a)), 0);
	}

	public Vector3 WorldToScreenPoint(Vector3 point) {
		Vector3 d = point - transform.position;
		double a = -transform.eulerAngles.z * Math.PI / 180;
		float x = (float)(d.x * Math.Cos(a) - d.y * Math.Sin(a)), y = (float)(d.x * Math.Sin(a) + d.y * Math.Cos(a));
		return new Vector3((x / (orthographicSize * aspect) + 1) / 2 * Screen.width, (y / orthographicSize + 1) / 2 * Screen.height, d.z);
	}
}

public static class Screen {
	/// <summary>
	/// Fixed at 600 by 1000, whereas Unity reports the real window size.
	/// </summary>
	public static int width { get { return 600; } }
	public static int height { get { return 1000; } }
}

public class TextMesh : Component {
	public string text;
	public int fontSize;
	public Color color;
}

public class TextAsset : Object {
	public TextAsset(string text) { this.text = text; }
	public string text { get; }
}

// Keeps what it was told; it draws nothing.
public class Animator : Component {
	public string state, trigger;
	public void Play(string stateName, int layer, float normalizedTime) { state = stateName; }
	public void SetTrigger(string name) { trigger = name; }
}

public class Collider2D : Component { }

public class BoxCollider2D : Collider2D {
	public Vector2 size = new Vector2(1, 1);
}

public static class Physics2D {
	// The collider whose box, scaled with its object, holds the point; the nearest to the camera
	// wins, and of two at the same depth the later one.
	public static Collider2D OverlapPoint(Vector2 point) {
		BoxCollider2D found = null;
		foreach (BoxCollider2D box in Object.FindObjectsOfType<BoxCollider2D>()) {
			Vector3 p = box.transform.position, s = box.transform.localScale;
			if (Math.Abs(point.x - p.x) <= box.size.x * Math.Abs(s.x) / 2 && Math.Abs(point.y - p.y) <= box.size.y * Math.Abs(s.y) / 2
				&& (found == null || p.z <= found.transform.position.z)) found = box;
		}
		return found;
	}
}

public enum KeyCode { Escape }

public enum TouchPhase { Began, Ended }

public struct Touch {
	public Vector2 position;
	public TouchPhase phase;
}

public static class Input {
	public static int touchCount { get { return Engine.touches.Length; } }
	public static Touch GetTouch(int index) { return Engine.touches[index]; }
	public static bool GetKeyDown(KeyCode key) { return Engine.keysDown.Contains(key); }
}

public static class Time {
	public static float deltaTime { get { return Engine.deltaTime; } }
}

public static class Random {
	static readonly System.Random random = new System.Random();
	/// <summary>
	/// NextSingle never returns 1, while Unity's value can be 1.
	/// </summary>
	public static float value { get { return random.NextSingle(); } }
}

public static class Mathf {
	public static float Floor(float f) { return (float)Math.Floor(f); }
	public static int FloorToInt(float f) { return (int)Math.Floor(f); }
}

public static class Debug {
	public static void Log(object message) { Console.WriteLine(message); }
	/// <summary>
	/// Warnings and errors print as plain lines, with no level, unlike Unity's console.
	/// </summary>
	public static void LogWarning(object message) { Console.WriteLine(message); }
	public static void LogError(object message) { Console.WriteLine(message); }
}

public enum SystemLanguage {
	Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian,
	Faroese, Finnish, French, German, Greek, Hebrew, Hugarian, Icelandic, Indonesian, Italian, Japanese, Korean,
	Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian,
	Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown
}

public static class Application {
	// The machine's language, from LANG: es_ES.UTF-8 gives Spanish; a language with no name here, Unknown.
	public static SystemLanguage systemLanguage {
		get {
			string code = (Environment.GetEnvironmentVariable("LANG") ?? "").Split('_', '.', '@')[0];
			try {
				if (code.Length > 0 && Enum.TryParse(CultureInfo.GetCultureInfo(code).EnglishName, out SystemLanguage language)) return language;
			} catch (CultureNotFoundException) { }
			return SystemLanguage.Unknown;
		}
	}

	/// <summary>
	/// Only sets a flag: the current frame finishes, no scene loads after it, and the command loop
	/// stops.
	/// </summary>
	public static void Quit() { Engine.quitting = true; }
	public static void LoadLevel(int index) { Engine.nextScene = index; }
	public static void LoadLevel(string name) { Engine.nextScene = Engine.SceneIndex(name); }
}

// Kept in the file named by the setting GAME_PREFS (playerprefs.txt by default), one
// "type<TAB>key<TAB>value" line a key, written by Save and when the run ends.
public static class PlayerPrefs {
	static Dictionary<string, object> prefs;

	static Dictionary<string, object> Prefs {
		get {
			if (prefs == null) {
				prefs = new Dictionary<string, object>();
				if (File.Exists(FilePath))
					foreach (string[] l in File.ReadAllLines(FilePath).Select(l => l.Split('\t', 3)).Where(l => l.Length == 3))
						prefs[l[1]] = l[0] == "i" ? int.Parse(l[2], CultureInfo.InvariantCulture) : l[0] == "f" ? float.Parse(l[2], CultureInfo.InvariantCulture) : l[2];
			}
			return prefs;
		}
	}

	static string FilePath { get { return Environment.GetEnvironmentVariable("GAME_PREFS") ?? "playerprefs.txt"; } }

	public static bool HasKey(string key) { return Prefs.ContainsKey(key); }
	public static int GetInt(string key) { return Prefs.TryGetValue(key, out object v) && v is int i ? i : 0; }
	public static float GetFloat(string key) { return Prefs.TryGetValue(key, out object v) && v is float f ? f : 0; }
	public static string GetString(string key) { return Prefs.TryGetValue(key, out object v) && v is string s ? s : ""; }
	public static void SetInt(string key, int value) { Prefs[key] = value; }
	public static void SetFloat(string key, float value) { Prefs[key] = value; }
	public static void SetString(string key, string value) { Prefs[key] = value; }

	public static void Save() {
		File.WriteAllLines(FilePath, Prefs.Select(p => (p.Value is int ? "i" : p.Value is float ? "f" : "s") + "\t" + p.Key + "\t"
			+ Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
	}
}

public struct Vector2 {
	public float x, y;
	public Vector2(float x, float y) { this.x = x; this.y = y; }
	public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
	public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
}

public struct Vector3 {
	public float x, y, z;
	public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	public static Vector3 down { get { return new Vector3(0, -1, 0); } }
	public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
	public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
	public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
}

public struct Color {
	public float r, g, b, a;
	public static Color white { get { return new Color { r = 1, g = 1, b = 1, a = 1 }; } }
}

public struct Rect {
	public float x, y, width, height;
	public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
}

public class GUIStyle { }

// Areas only: nothing is drawn.
public static class GUILayout {
	public static void BeginArea(Rect screenRect) { }
	public static void EndArea() { }
}

/// <summary>
/// The host: the scenes in build order, the objects alive, and the frame loop. Each frame runs
/// Start for new behaviours, the pointer's OnMouseDown / OnMouseUp and button clicks, Update, the
/// coroutines, the frame hooks (tweens), OnGUI, then the due destroys and a scene load.
/// </summary>
public static class Engine {
	public const float deltaTime = 1f / 60;
	public static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
	public static string scene;
	public static bool quitting;
	internal static int frames;
	internal static float time { get { return frames / 60f; } }
	internal static bool building;
	internal static int nextScene = -1;
	internal static AsyncOperation loading;
	internal static readonly List<GameObject> objects = new List<GameObject>();
	internal static readonly List<(Object target, float due)> pendingDestroy = new List<(Object, float)>();
	internal static Touch[] touches = new Touch[0];
	internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
	internal static event Action onFrame;
	static readonly List<(MonoBehaviour owner, IEnumerator routine, float resume)> routines = new List<(MonoBehaviour, IEnumerator, float)>();
	static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
	static GameObject pressed;

	internal static int SceneIndex(string name) { return scenes.FindIndex(s => s.name == name); }

	internal static AsyncOperation LoadAsync(string name) { return loading = new AsyncOperation { scene = SceneIndex(name) }; }

	/// <summary>Takes an object (with its children) out of the scene, as a prefab that is only cloned.</summary>
	public static GameObject Prefab(GameObject prefab) {
		foreach (Transform child in prefab.transform.children) Prefab(child.gameObject);
		objects.Remove(prefab);
		return prefab;
	}

	/// <summary>Destroys what is not kept, makes and wires the scene's objects, then runs every Awake.</summary>
	public static void Load(int index) {
		foreach (GameObject g in objects.ToArray()) if (!g.transform.root.gameObject.kept) Kill(g);
		scene = scenes[index].name;
		building = true;
		scenes[index].build();
		building = false;
		foreach (GameObject g in objects.ToArray()) Wake(g);
	}

	internal static GameObject Clone(GameObject source, Dictionary<object, object> map) {
		var copy = (GameObject)source.Copy();
		copy.components = new List<Component>();
		copy.kept = false;
		map[source] = copy;
		objects.Add(copy);
		foreach (Component c in source.components) {
			var cc = (Component)c.Copy();
			cc.gameObject = copy;
			if (cc is MonoBehaviour m) m.awoken = m.started = false;
			copy.components.Add(cc);
			map[c] = cc;
		}
		foreach (Transform child in source.transform.children) Clone(child.gameObject, map);
		return copy;
	}

	internal static void Wake(GameObject g) {
		if (!g.activeInHierarchy) return;
		foreach (MonoBehaviour m in g.components.OfType<MonoBehaviour>().Where(m => !m.awoken).ToArray()) {
			m.awoken = true;
			Send(m, "Awake");
		}
		foreach (Transform child in g.transform.children.ToArray()) Wake(child.gameObject);
	}

	static void Kill(Object o) {
		if (o.destroyed) return;
		o.destroyed = true;
		if (o is GameObject g) {
			foreach (Transform child in g.transform.children.ToArray()) Kill(child.gameObject);
			foreach (Component c in g.components) c.destroyed = true;
			g.transform.parentTransform?.children.Remove(g.transform);
			objects.Remove(g);
		} else ((Component)o).gameObject.components.Remove((Component)o);
	}

	/// <summary>Calls the named message of a behaviour, if it has one; what it throws is printed, as the engine logs it.</summary>
	internal static void Send(MonoBehaviour m, string message) {
		if (!methods.TryGetValue((m.GetType(), message), out MethodInfo method))
			methods[(m.GetType(), message)] = method = m.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
		if (method != null) Guard(() => method.Invoke(m, null));
	}

	internal static void Guard(Action action) {
		try { action(); } catch (Exception e) { Console.WriteLine(e is TargetInvocationException ? e.InnerException : e); }
	}

	internal static void Step(MonoBehaviour owner, IEnumerator routine) {
		bool more = false;
		Guard(() => more = routine.MoveNext());
		if (more) routines.Add((owner, routine, time + (routine.Current is WaitForSeconds w ? w.seconds : 0)));
	}

	static IEnumerable<MonoBehaviour> Behaviours() {
		foreach (GameObject g in objects.ToArray())
			foreach (MonoBehaviour m in g.components.OfType<MonoBehaviour>().ToArray())
				if (!m.destroyed && m.gameObject.activeInHierarchy) yield return m;
	}

	public static void Frame() {
		foreach (MonoBehaviour m in Behaviours()) if (!m.started) { m.started = true; Send(m, "Start"); }
		Pointer();
		foreach (MonoBehaviour m in Behaviours()) if (m.started) Send(m, "Update");
		foreach (var r in routines.ToArray())
			if (r.resume <= time) { routines.Remove(r); if (r.owner) Step(r.owner, r.routine); }
		onFrame?.Invoke();
		foreach (MonoBehaviour m in Behaviours()) if (m.started) Send(m, "OnGUI");
		frames++;
		foreach (var d in pendingDestroy.ToArray()) if (d.due <= time) { pendingDestroy.Remove(d); Kill(d.target); }
		// Progress climbs 0.3 a frame: 0.3, 0.6, then 0.9 on the third frame, when it becomes 1
		// and the scene loads at the end of that frame; Unity's progress follows real loading.
		if (loading != null && (loading.progress = Math.Min(0.9f, loading.progress + 0.3f)) >= 0.9f) {
			loading.progress = 1;
			nextScene = loading.scene;
			loading = null;
		}
		if (nextScene >= 0 && !quitting) {
			int index = nextScene;
			nextScene = -1;
			Load(index);
		}
	}

	// The first finger is also the mouse: OnMouseDown to the collider under it, OnMouseUp to that
	// object when it lifts, and a click on its Button if the finger lifts over it.
	static void Pointer() {
		Camera camera = Camera.main;
		if (touches.Length == 0 || camera == null) return;
		Collider2D hit = Physics2D.OverlapPoint(camera.ScreenToWorldPoint(touches[0].position));
		GameObject target = hit == null ? null : hit.gameObject;
		if (touches[0].phase == TouchPhase.Began) {
			pressed = target;
			target?.SendMessage("OnMouseDown", SendMessageOptions.DontRequireReceiver);
		} else if (pressed) {
			pressed.SendMessage("OnMouseUp", SendMessageOptions.DontRequireReceiver);
			if (pressed == target) pressed.GetComponent<UI.Button>()?.onClick.Invoke();
			pressed = null;
		}
	}

	/// <summary>Fingers down at these screen pixels for one frame, lifted on the next.</summary>
	public static void Tap(params Vector2[] points) {
		touches = points.Select(p => new Touch { position = p, phase = TouchPhase.Began }).ToArray();
		Frame();
		touches = touches.Select(t => { t.phase = TouchPhase.Ended; return t; }).ToArray();
		if (!quitting) Frame();
		touches = new Touch[0];
	}

	public static void Key(KeyCode key) {
		keysDown.Add(key);
		Frame();
		keysDown.Clear();
	}

	/// <summary>
	/// The screen as text: the scene, the time and the camera, then each active object in the
	/// camera's view with its name, screen pixel and text, top row first; a blank line ends it.
	/// </summary>
	public static string Show() {
		var text = new StringBuilder(FormattableString.Invariant($"{scene} t={time:0.00}"));
		Camera camera = Camera.main;
		if (camera != null) {
			Vector3 c = camera.transform.position;
			text.Append(FormattableString.Invariant($" camera {c.x:0.##},{c.y:0.##} angle {camera.transform.eulerAngles.z:0.##}"));
			var seen = from g in objects
				where g.activeInHierarchy && g != camera.gameObject
				let p = camera.WorldToScreenPoint(g.transform.position)
				where p.x >= 0 && p.x <= Screen.width && p.y >= 0 && p.y <= Screen.height
				orderby -Math.Round(p.y), p.x
				select (g, p);
			foreach (var (g, p) in seen) {
				string label = g.GetComponent<TextMesh>()?.text ?? g.GetComponent<UI.Text>()?.text;
				text.Append(FormattableString.Invariant($"\n{g.name} {Math.Round(p.x)},{Math.Round(p.y)}") + (label == null ? "" : " \"" + label + "\""));
			}
		}
		return text.Append("\n\n").ToString();
	}
}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		/// <summary>
		/// An unknown name gives index -1, so nothing loads and nothing is reported; Unity reports
		/// an error for such a scene.
		/// </summary>
		public static AsyncOperation LoadSceneAsync(string sceneName) { return Engine.LoadAsync(sceneName); }
	}
}

namespace UnityEngine.Events {
	public delegate void UnityAction();

	public class UnityEvent {
		List<UnityAction> calls = new List<UnityAction>();
		public void AddListener(UnityAction call) { calls.Add(call); }
		public void Invoke() { foreach (UnityAction call in calls.ToArray()) Engine.Guard(() => call()); }

		// A clone's listeners call the clone's own components, as the engine's saved listeners do.
		internal UnityEvent Remap(Dictionary<object, object> map) {
			return new UnityEvent { calls = calls.Select(c => c.Target != null && map.TryGetValue(c.Target, out object t)
				? (UnityAction)Delegate.CreateDelegate(typeof(UnityAction), t, c.Method) : c).ToList() };
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text;
	}

	/// <summary>
	/// Clicked only through the Engine's pointer, on an object with a BoxCollider2D under the first
	/// finger at press and at lift; Unity's buttons take clicks through the event system instead.
	/// </summary>
	public class Button : MonoBehaviour {
		public Events.UnityEvent onClick = new Events.UnityEvent();
	}
}
