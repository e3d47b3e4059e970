// Plain stand-in for the Unity engine (the host, not rebuilt): only the members that are called.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
public struct Vector3 {
	public float x, y, z;
	public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
	public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
	public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
	/// <summary>
	/// A zero vector gives NaN here, where Unity returns zero.
	/// </summary>
	public Vector3 normalized { get { return this * (1 / (float)Math.Sqrt(x * x + y * y + z * z)); } }
	public override string ToString() { return string.Format("({0:F1}, {1:F1}, {2:F1})", x, y, z); }
}
/// <summary>
/// identity is left all zeros here, unlike Unity's (0, 0, 0, 1).
/// </summary>
public struct Quaternion { public static Quaternion identity; }
public struct Ray { public Vector3 origin, direction; }
public struct Color { public float r, g, b, a; public static Color red = new Color { r = 1, a = 1 }; }
public struct Rect { public Rect(float x, float y, float width, float height) { } }

public class Object {
	bool destroyed;
	public virtual string name { get; set; }
	public static implicit operator bool(Object o) { return o != null && !o.destroyed; }
	/// <summary>
	/// Unlike Unity, components are shallow member-wise copies and Awake is not called on them.
	/// </summary>
	public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
		Component c = original as Component;
		GameObject g = c ? c.gameObject : (GameObject)original, copy = new GameObject(g.name + "(Clone)");
		copy.components.Clear();
		foreach (Component k in g.components) copy.Add((Component)k.MemberwiseClone());
		copy.transform.position = position;
		return c ? copy.components[g.components.IndexOf(c)] : copy;
	}
	/// <summary>
	/// Unlike Unity, which destroys at the end of the frame, this removes the object or component
	/// at once.
	/// </summary>
	public static void Destroy(Object obj) {
		if (obj is GameObject g) GameObject.all.Remove(g);
		else ((Component)obj).gameObject.components.Remove((Component)obj);
		obj.destroyed = true;
	}
}
public class GameObject : Object {
	public static List<GameObject> all = new List<GameObject>();
	public List<Component> components = new List<Component>();
	public GameObject(string name) { this.name = name; all.Add(this); Add(new Transform()); }
	public Transform transform { get { return GetComponent<Transform>(); } }
	public Renderer renderer { get { return GetComponent<Renderer>(); } }
	internal void Add(Component c) { c.gameObject = this; components.Add(c); }
	public T AddComponent<T>() where T : Component, new() { T c = new T(); Add(c); c.Call("Awake"); return c; }
	public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
}
public class Component : Object {
	public GameObject gameObject;
	public override string name { get { return gameObject.name; } }
	public Transform transform { get { return gameObject.transform; } }
	public Camera camera { get { return gameObject.GetComponent<Camera>(); } }
	public Rigidbody rigidbody { get { return gameObject.GetComponent<Rigidbody>(); } }
	public GUIText guiText { get { return gameObject.GetComponent<GUIText>(); } }
	internal void Call(string method) {
		GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
	}
}
public class Behaviour : Component { public bool enabled = true; }
public class MonoBehaviour : Behaviour {
	public bool useGUILayout;
	internal bool started;
	/// <summary>
	/// Unlike Unity, the coroutine only runs to its first yield and is never resumed.
	/// </summary>
	public void StartCoroutine(IEnumerator routine) { routine.MoveNext(); }
}
public class Transform : Component { public Vector3 position; }
public class Rigidbody : Component { public Vector3 velocity, angularVelocity; }
public class Renderer : Component { public Material material = new Material(); }
public class GUIText : Behaviour { public string text; public Material material = new Material(); }
public class Material { public Color color; public Texture mainTexture; }
public class Texture : Object { public int width, height; }
public class Texture2D : Texture { public Texture2D(int width, int height) { this.width = width; this.height = height; } }
public class AudioClip : Object { }
public class AudioSource {
	public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { Debug.Log("sound: " + clip.name + " at " + volume); }
}
/// <summary>
/// Draws nothing, unlike Unity.
/// </summary>
public class GUI { public static void Label(Rect position, string text) { } }
public class Debug { public static void Log(object message) { Console.WriteLine(message); } }

public class Camera : Behaviour {
	public static Camera main;
	public Vector3 ScreenToWorldPoint(Vector3 p) {
		return transform.position + new Vector3(p.x - Screen.width / 2, p.y - Screen.height / 2, Screen.height) * (p.z / Screen.height);
	}
	public Ray ScreenPointToRay(Vector3 p) {
		return new Ray { origin = transform.position, direction = (ScreenToWorldPoint(new Vector3(p.x, p.y, 1)) - transform.position).normalized };
	}
	public Vector3 WorldToScreenPoint(Vector3 w) {
		Vector3 d = w - transform.position;
		float f = Screen.height / d.z;
		return new Vector3(d.x * f + Screen.width / 2, d.y * f + Screen.height / 2, d.z);
	}
}
public class Screen { public static int width = 800, height = 480; }
public class Input {
	public static Vector3 mousePosition;
	public static bool mouseDown;
	public static bool GetKeyDown(string name) { return mouseDown && name == "mouse 0"; }
}
public class Time { public static float deltaTime, timeScale = 1; }
public class Random {
	static System.Random random = new System.Random();
	public static int Range(int min, int max) { return random.Next(min, max); }
}
public class Application {
	public static int loadedLevel;
	public static string persistentDataPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
	public static Action<int> buildLevel;
	public static bool quitRequested;
	public static void LoadLevel(int level) {
		foreach (GameObject g in GameObject.all.ToArray()) Object.Destroy(g);
		loadedLevel = level;
		buildLevel(level);
	}
	/// <summary>
	/// Unlike Unity, which closes the player, this only sets a flag for the caller to check.
	/// </summary>
	public static void Quit() { quitRequested = true; }
}
}
