// Stand-in for the Unity 4 engine (UnityEngine.dll): only the members that the game's scripts, the example and
// the tests call, doing plainly what the scripts rely on. It has no renderer, physics or sound: whoever plays the
// engine's part builds the scene, runs the frames and sends the clicks and contacts through SendMessage.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		internal bool destroyed;

		// A destroyed or missing object tests false, and equals null.
		public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
		public static bool operator ==(Object a, Object b) => a ? ReferenceEquals(a, b) : !b;
		public static bool operator !=(Object a, Object b) => !(a == b);

		public static void Destroy(Object o) { if (o) o.Kill(); }
		public static void DestroyImmediate(Object o, bool allowDestroyingAssets) => Destroy(o);
		internal virtual void Kill() => destroyed = true;
		internal Object Copy() => (Object)MemberwiseClone();

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => ((GameObject)original).Clone(position);
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public Camera camera => GetComponent<Camera>();
		public GUIText guiText => GetComponent<GUIText>();
		public AudioSource audio => GetComponent<AudioSource>();
		public ParticleSystem particleSystem => GetComponent<ParticleSystem>();
		internal override void Kill() { base.Kill(); gameObject.components.Remove(this); }
	}

	public class Behaviour : Component { public bool enabled = true; }

	public class MonoBehaviour : Behaviour { internal bool started; }

	public class GameObject : Object
	{
		// The scene: every live object, in the order it was made.
		public static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public readonly Transform transform;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			scene.Add(this);
			transform = AddComponent<Transform>();
		}

		public GUIText guiText => GetComponent<GUIText>();
		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
		public Component GetComponent(string type) => components.Find(c => c.GetType().Name == type);
		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		// A script by its class name, or an engine component by its own.
		public Component AddComponent(string className) =>
			AddComponent(AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(className) ?? a.GetType("UnityEngine." + className)).First(t => t != null));
		public Component AddComponent(Type type) => Attach((Component)Activator.CreateInstance(type));
		Component Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public static GameObject Find(string name) => scene.Find(g => g.name == name);

		// Calls the method of that name, public or private, on each script of the object. The engine calls Start
		// once per script, so a Start message reaches only the scripts that have not had it.
		public void SendMessage(string methodName, object value = null)
		{
			foreach (var c in components.ToArray())
			{
				var method = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (!c || method == null || methodName == "Start" && ((MonoBehaviour)c).started) continue;
				if (methodName == "Start") ((MonoBehaviour)c).started = true;
				method.Invoke(c, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
			}
		}

		// A prefab or other asset: kept out of the scene, with its children, until it is instantiated.
		public GameObject LeaveScene()
		{
			scene.Remove(this);
			foreach (var child in transform.children) child.gameObject.LeaveScene();
			return this;
		}

		internal GameObject Clone(Vector3 position)
		{
			var clone = new GameObject(name) { tag = tag };
			clone.transform.position = position;
			clone.transform.localScale = transform.localScale;
			foreach (var c in components.Where(c => !(c is Transform))) clone.Attach((Component)c.Copy());
			foreach (var child in transform.children)
				child.gameObject.Clone(position + child.position - transform.position).transform.parent = clone.transform;
			return clone;
		}

		internal override void Kill()
		{
			base.Kill();
			scene.Remove(this);
			components.ForEach(c => c.destroyed = true);
			foreach (var child in transform.children.ToArray()) child.gameObject.Kill();
		}
	}

	public class Transform : Component
	{
		public Vector3 position, localScale = new Vector3(1, 1, 1);
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Transform parent
		{
			get => parentTransform;
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}
		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		public static Camera main => GameObject.scene.Find(g => g.tag == "MainCamera")?.GetComponent<Camera>();

		// An orthographic camera: the view is 2 * orthographicSize high, as wide as the screen's aspect makes it,
		// centred on the camera; a viewport z is the distance in front of it.
		public Vector3 ViewportToWorldPoint(Vector3 v)
		{
			float height = 2 * orthographicSize, width = height * Screen.width / Screen.height;
			Vector3 p = transform.position;
			return new Vector3(p.x + (v.x - .5f) * width, p.y + (v.y - .5f) * height, p.z + v.z);
		}
		public Vector3 ScreenToWorldPoint(Vector3 s) => ViewportToWorldPoint(new Vector3(s.x / Screen.width, s.y / Screen.height, s.z));
	}

	public static class Screen { public static int width = 640, height = 960; }

	public static class Debug
	{
		public static void Log(object message) => Console.Error.WriteLine(message);
		public static void LogError(object message) => Log(message);
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
		public static int GetInt(string key) => prefs.GetValueOrDefault(key) as int? ?? 0;
		public static string GetString(string key) => prefs.GetValueOrDefault(key) as string ?? "";
		public static void SetInt(string key, int value) => prefs[key] = value;
		public static void SetString(string key, string value) => prefs[key] = value;
		public static bool HasKey(string key) => prefs.ContainsKey(key);
		public static void DeleteAll() => prefs.Clear();
	}

	public class GUIText : Behaviour { public string text = ""; public int fontSize; }
	public class TextMesh : Component { public string text = ""; }
	public class SpriteRenderer : Behaviour { public Sprite sprite; public Color color = new Color(1, 1, 1, 1); }
	public class Sprite : Object { }
	public class AudioClip : Object { }
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool mute, isPlaying;
		public void Play() => isPlaying = true;
	}
	public class ParticleSystem : Component
	{
		public bool isPlaying = true;
		public void Stop() => isPlaying = false;
	}
	public class Collider2D : Behaviour { }
	public class BoxCollider2D : Collider2D { }
	public class CircleCollider2D : Collider2D { }
	public class Collision2D
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public override string ToString() => $"({x:0.0}, {y:0.0}, {z:0.0})";
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles;
		public static Quaternion identity => new Quaternion();
		public static Quaternion Euler(Vector3 euler) => new Quaternion { eulerAngles = euler };
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public static class Mathf
	{
		public static float Floor(float f) => (float)Math.Floor(f);
		public static int FloorToInt(float f) => (int)Math.Floor(f);
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		// The upper bound is left out.
		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class Time
	{
		// frameStep is one frame: 1/32 s, a binary fraction, so that timers add up exactly. The engine's part
		// advances time by deltaTime each frame; timeScale 0 stops every timer that adds it.
		public static float timeScale = 1, frameStep = 1 / 32f, time;
		public static float deltaTime => frameStep * timeScale;
	}

	public static class Input
	{
		// The left button and the mouse, set by whoever plays the engine's part.
		public static bool pressedThisFrame, held;
		public static Vector3 mousePosition;
		public static bool GetMouseButtonDown(int button) => button == 0 && pressedThisFrame;
		public static bool GetMouseButton(int button) => button == 0 && held;
	}

	public static class Resources
	{
		// An asset when Resources/ beside the build holds a file of that name, else null.
		public static T Load<T>(string path) where T : Object, new()
		{
			if (Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources"), path + ".*").Length == 0) return null;
			var asset = new T { name = path };
			(asset as GameObject)?.LeaveScene();
			return asset;
		}
	}

	public static class Application
	{
		public static string loadedLevelName;
		// The current scene's objects end; the engine's part then builds the level named here.
		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			foreach (var g in GameObject.scene.ToArray()) Object.Destroy(g);
		}
	}
}
