// Stand-in for the Unity engine's scripting API (the old API that the scripts call). Unity is a
// whole engine and is not rebuilt here: this holds only the members that src/ calls, plus the
// driving surface (marked "Driving:") that the host and the tests use. The frame loop and the
// physics step are in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Clones the GameObject of the original, with its components, into the running scene at
		/// the given place, and returns the clone's counterpart of the original.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject clone = new GameObject(source.name + "(Clone)");
			clone.tag = source.tag;
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			foreach(Component component in source.components.Skip(1))
			{
				clone.components.Add(component.CloneFor(clone));
			}
			return original is GameObject ? clone : clone.components[source.components.IndexOf((Component)original)];
		}

		/// <summary>
		/// Removes a GameObject, and its children, from the scene at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			Engine.destroyed.Add((GameObject)obj);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";

		/// <summary>
		/// Driving: the components, the Transform first.
		/// </summary>
		public readonly List<Component> components = new List<Component>();

		/// <summary>
		/// Driving: a new object joins the running scene; a prefab stays out of it.
		/// </summary>
		public GameObject(string name, bool prefab = false)
		{
			this.name = name;
			AddComponent<Transform>();
			if(!prefab)
			{
				Engine.objects.Add(this);
			}
		}

		public Transform transform => (Transform)components[0];

		public Renderer renderer => (Renderer)GetComponent(typeof(Renderer));

		public Rigidbody rigidbody => (Rigidbody)GetComponent(typeof(Rigidbody));

		/// <summary>
		/// Driving: the host builds its objects with this.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(type.IsInstanceOfType);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.objects.FirstOrDefault(o => o.tag == tag);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform => gameObject.transform;

		public Renderer renderer => gameObject.renderer;

		internal Component CloneFor(GameObject owner)
		{
			Component clone = (Component)MemberwiseClone();
			clone.gameObject = owner;
			return clone;
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		/// <summary>
		/// Writes to the player's log file, as a built game does.
		/// </summary>
		public static void print(object message)
		{
			Engine.log.WriteLine(message);
		}

		/// <summary>
		/// Calls the named method after time seconds, then every repeatRate seconds.
		/// </summary>
		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.invokes.Add(new Engine.Invoke { target = this, method = methodName, next = Time.time + time, repeat = repeatRate });
		}
	}

	public class Transform : Component, IEnumerable
	{
		public Vector3 position;

		public Quaternion rotation = Quaternion.identity;

		private Transform parentTransform;

		internal readonly List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		/// <summary>
		/// Moves by the given amount; every rotation here is the identity, so local and world axes
		/// agree.
		/// </summary>
		public void Translate(Vector3 translation)
		{
			position = position + translation;
		}

		public IEnumerator GetEnumerator()
		{
			return children.ToList().GetEnumerator();
		}
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;

		public bool useGravity = true;

		/// <summary>
		/// Driving: units per second, moved by the physics step.
		/// </summary>
		public Vector3 velocity;

		/// <summary>
		/// Pushes a body of unit mass for one fixed step; rotations are the identity here.
		/// </summary>
		public void AddRelativeForce(Vector3 force)
		{
			velocity = velocity + force * Time.deltaTime;
		}
	}

	public class Renderer : Component
	{
		public Material material;
	}

	/// <summary>
	/// A placeholder for art: a name is enough.
	/// </summary>
	public class Material : Object
	{
		public Material(string name)
		{
			this.name = name;
		}
	}

	public class GUISkin : Object
	{
	}

	public class Collision
	{
		public GameObject gameObject;

		public Rigidbody rigidbody;
	}

	public struct Vector3
	{
		public float x;

		public float y;

		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up => new Vector3(0, 1, 0);

		public static Vector3 right => new Vector3(1, 0, 0);

		public static Vector3 operator *(Vector3 v, float d) => new Vector3(v.x * d, v.y * d, v.z * d);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

		public static float Distance(Vector3 a, Vector3 b)
		{
			return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
		}
	}

	public struct Quaternion
	{
		public float x;

		public float y;

		public float z;

		public float w;

		public static Quaternion identity => new Quaternion { w = 1 };
	}

	public struct Rect
	{
		public float x;

		public float y;

		public float width;

		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public static class Input
	{
		/// <summary>
		/// Driving: the keys held this frame, and last frame's.
		/// </summary>
		public static readonly HashSet<string> held = new HashSet<string>();

		internal static HashSet<string> heldBefore = new HashSet<string>();

		/// <summary>
		/// Driving: the axes' values, such as "Horizontal" from -1 to 1.
		/// </summary>
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static bool GetKey(string name)
		{
			return held.Contains(name);
		}

		public static bool GetKeyUp(string name)
		{
			return heldBefore.Contains(name) && !held.Contains(name);
		}

		public static float GetAxis(string axisName)
		{
			return axes.TryGetValue(axisName, out float value) ? value : 0;
		}
	}

	public static class Time
	{
		/// <summary>
		/// One frame is one fixed physics step: 50 frames a second of game time.
		/// </summary>
		public static readonly float deltaTime = 0.02f;

		public static float time;
	}

	public static class Application
	{
		/// <summary>
		/// Loads the scene at the end of the frame that called it.
		/// </summary>
		public static void LoadLevel(int index)
		{
			Engine.levelToLoad = index;
		}
	}

	public static class Screen
	{
		public static int width => 800;

		public static int height => 600;
	}

	public class Camera : Component
	{
		/// <summary>
		/// Screen pixels per world unit, the same at every depth.
		/// </summary>
		private const float pixelsPerUnit = 25;

		public static Camera main => (Camera)Engine.objects.Select(o => o.GetComponent(typeof(Camera))).FirstOrDefault(c => c != null);

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 eye = transform.position;
			return new Vector3((position.x - eye.x) * pixelsPerUnit + Screen.width / 2, (position.y - eye.y) * pixelsPerUnit + Screen.height / 2, position.z - eye.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 eye = transform.position;
			return new Vector3((position.x - Screen.width / 2) / pixelsPerUnit + eye.x, (position.y - Screen.height / 2) / pixelsPerUnit + eye.y, position.z + eye.z);
		}
	}

	public static class Random
	{
		private static readonly System.Random generator = new System.Random();

		public static int Range(int min, int max)
		{
			return generator.Next(min, max);
		}

		public static float Range(float min, float max)
		{
			return min + (float)generator.NextDouble() * (max - min);
		}
	}

	public enum KeyCode
	{
		None = 0,
		Return = 13
	}

	public class Event
	{
		public static Event current = new Event();

		public KeyCode keyCode;
	}

	/// <summary>
	/// Settings kept in a plain file of "key<tab>value" lines, so that they outlive the game.
	/// </summary>
	public static class PlayerPrefs
	{
		/// <summary>
		/// Driving: the file, in the working directory unless the host names another.
		/// </summary>
		public static string path = "PlayerPrefs.txt";

		private static string loadedPath;

		private static Dictionary<string, string> values;

		private static Dictionary<string, string> Values()
		{
			if(loadedPath != path)
			{
				values = File.Exists(path) ? File.ReadAllLines(path).Select(l => l.Split('\t', 2)).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
				loadedPath = path;
			}
			return values;
		}

		private static void Set(string key, string value)
		{
			Values()[key] = value;
			File.WriteAllLines(path, values.Select(p => p.Key + "\t" + p.Value));
		}

		public static bool HasKey(string key)
		{
			return Values().ContainsKey(key);
		}

		public static int GetInt(string key)
		{
			return Values().TryGetValue(key, out string value) ? int.Parse(value) : 0;
		}

		public static string GetString(string key)
		{
			return Values().TryGetValue(key, out string value) ? value : "";
		}

		public static void SetInt(string key, int value)
		{
			Set(key, value.ToString());
		}

		public static void SetString(string key, string value)
		{
			Set(key, value);
		}
	}

	public static class GUI
	{
		public static GUISkin skin;

		/// <summary>
		/// Driving: what the last OnGUI drew; field is the text field's content, null when it was
		/// not drawn.
		/// </summary>
		public static readonly List<string> labels = new List<string>();

		public static readonly List<string> buttons = new List<string>();

		public static string field;

		/// <summary>
		/// Driving: the label of the button clicked, and the text typed into the text field, this
		/// frame.
		/// </summary>
		public static string click;

		public static string typed;

		public static void Label(Rect position, string text)
		{
			labels.Add(text);
		}

		public static bool Button(Rect position, string text)
		{
			buttons.Add(text);
			return text == click;
		}

		public static string TextField(Rect position, string text, int maxLength)
		{
			text = typed ?? text;
			field = text.Length > maxLength ? text.Substring(0, maxLength) : text;
			return field;
		}
	}
}
