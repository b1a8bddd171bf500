// Stand-in for the Unity engine (namespace UnityEngine): a plain substitute that lets the game's scripts
// run, with only the members that they call. It draws, plays and simulates nothing: no renderer, no
// sound, no 2D physics (the host moves 2D bodies), and rotations are not modelled. The player loop is
// in Host.cs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		public static implicit operator bool(Object o) { return o != null; }

		public static GameObject Instantiate(GameObject original)
		{
			return Host.Copy(original, null);
		}

		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = Host.Copy(original, position);
			copy.transform.rotation = rotation;
			return copy;
		}

		/// <summary>Takes effect at the end of the step.</summary>
		public static void Destroy(Object o)
		{
			if (o != null) Host.toDestroy.Add(o);
		}

		internal virtual Object Clone() { return (Object)MemberwiseClone(); }
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal bool inScene = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.scene.Add(this);
		}

		public GameObject gameObject { get { return this; } }

		public static GameObject Find(string name) { return Host.scene.FirstOrDefault(g => g.name == name); }

		public static GameObject[] FindGameObjectsWithTag(string tag) { return Host.scene.Where(g => g.tag == tag).ToArray(); }

		public static GameObject FindGameObjectWithTag(string tag) { return Host.scene.FirstOrDefault(g => g.tag == tag); }

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }


		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			Host.Attach(this, c);
			return c;
		}

		/// <summary>Calls the method on every component that has it, private ones too.</summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToList()) Host.Call(c, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>Invokes run on scaled game time.</summary>
		public void Invoke(string methodName, float time) { Host.invokes.Add(new Host.Invocation { target = this, method = methodName, due = Time.time + time, repeat = -1 }); }

		public void InvokeRepeating(string methodName, float time, float repeatRate) { Host.invokes.Add(new Host.Invocation { target = this, method = methodName, due = Time.time + time, repeat = repeatRate }); }

		public void CancelInvoke(string methodName) { Host.invokes.RemoveAll(i => i.target == this && i.method == methodName); }
	}

	public class Transform : Component
	{
		internal Vector3 localPosition;
		internal Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation;
		public Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public Vector3 up { get { return new Vector3(0, 1, 0); } }

		/// <summary>World position: a child keeps its offset to its parent.</summary>
		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		/// <summary>Setting it keeps the world position.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = world;
			}
		}

		public Transform FindChild(string name) { return children.FirstOrDefault(c => c.name == name); }
	}

	public class Camera : Behaviour
	{
		public bool orthographic;
		public float orthographicSize = 5;

		/// <summary>The camera tagged "MainCamera".</summary>
		public static Camera main { get { return GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>(); } }
	}

	/// <summary>Holds bools and triggers (a trigger stays set) and plays nothing.</summary>
	public class Animator : Behaviour
	{
		public Dictionary<string, bool> parameters = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) { parameters[name] = value; }
		public bool GetBool(string name) { return parameters.TryGetValue(name, out bool value) && value; }
		public void SetTrigger(string name) { parameters[name] = true; }
		public void Play(string stateName) { }

		internal override Object Clone()
		{
			Animator copy = (Animator)base.Clone();
			copy.parameters = new Dictionary<string, bool>(parameters);
			return copy;
		}
	}

	public class AudioClip : Object { }

	/// <summary>Plays nothing. Its clips are blank placeholders with no length, so only a looping
	/// source keeps playing.</summary>
	public class AudioSource : Behaviour
	{
		public bool loop;
		public bool isPlaying;
		public void Play() { isPlaying = loop; }
		public void Stop() { isPlaying = false; }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
	}

	public struct Bounds
	{
		public Vector3 size;
	}

	public class Renderer : Component
	{
		public Bounds bounds;
	}

	public class SpriteRenderer : Renderer
	{
		public int sortingOrder;
	}

	/// <summary>A box collider: size and offset from the object's position, both scaled with it.</summary>
	public class Collider2D : Component
	{
		public bool isTrigger;
		public Vector2 size = new Vector2(1, 1);
		public Vector2 offset;
	}

	public class Collision2D
	{
		public GameObject gameObject;
	}

	public enum ForceMode2D { Force, Impulse }

	/// <summary>Holds its values and does not move: the host moves 2D bodies, as Unity's physics would.</summary>
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public bool isKinematic;
		public float mass = 1;

		public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force)
		{
			velocity += force / mass * (mode == ForceMode2D.Impulse ? 1 : Time.fixedDeltaTime);
		}
	}

	public enum ForceMode { Acceleration }

	/// <summary>Moves its object by its velocity each step, slowed by drag; no gravity.</summary>
	public class Rigidbody : Component
	{
		public bool useGravity = true;
		public float drag;
		public Vector3 velocity;

		public void AddForce(Vector3 force, ForceMode mode) { velocity += force * Time.fixedDeltaTime; }
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
		public Vector2 point;
		public Transform transform { get { return collider?.transform; } }
	}

	public static class Physics2D
	{
		/// <summary>The nearest box collider on the ray whose layer the mask lets through; a ray that
		/// starts inside a box hits it at its origin.</summary>
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
		{
			RaycastHit2D hit = new RaycastHit2D();
			float nearest = float.MaxValue;
			foreach (Collider2D c in Host.Colliders().Where(c => (layerMask & (1 << c.gameObject.layer)) != 0))
			{
				Host.Box(c, out Vector2 min, out Vector2 max);
				float t0 = 0, t1 = distance;
				if (Slab(origin.x, direction.x, min.x, max.x, ref t0, ref t1) && Slab(origin.y, direction.y, min.y, max.y, ref t0, ref t1) && t0 < nearest)
				{
					nearest = t0;
					hit = new RaycastHit2D { collider = c, point = origin + direction * t0 };
				}
			}
			return hit;
		}

		static bool Slab(float from, float direction, float min, float max, ref float t0, ref float t1)
		{
			if (direction == 0) return from >= min && from <= max;
			float a = (min - from) / direction, b = (max - from) / direction;
			t0 = Math.Max(t0, Math.Min(a, b));
			t1 = Math.Min(t1, Math.Max(a, b));
			return t0 <= t1;
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
		public static float timeSinceLevelLoad;
		internal static float time;
		internal const float fixedDeltaTime = 0.02f;
	}

	/// <summary>Kept in the file that path names, so a later start sees what an earlier one saved;
	/// without a path, in memory only.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs = new Dictionary<string, object>();
		static string file;

		public static string path
		{
			get { return file; }
			set
			{
				file = value;
				prefs = new Dictionary<string, object>();
				if (file == null || !File.Exists(file)) return;
				foreach (string[] entry in File.ReadAllLines(file).Select(l => l.Split('\t')))
					prefs[entry[0]] = entry[1] == "int" ? int.Parse(entry[2]) : entry[2];
			}
		}

		public static bool HasKey(string key) { return prefs.ContainsKey(key); }
		public static int GetInt(string key) { return prefs.TryGetValue(key, out object value) && value is int i ? i : 0; }
		public static string GetString(string key) { return prefs.TryGetValue(key, out object value) && value is string s ? s : ""; }
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static void SetString(string key, string value) { prefs[key] = value; }

		public static void Save()
		{
			if (file != null) File.WriteAllLines(file, prefs.Select(p => p.Key + "\t" + (p.Value is int ? "int" : "string") + "\t" + p.Value));
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		/// <summary>Ends the scene at the end of the step; the host then builds the named one.</summary>
		public static void LoadLevel(string name) { Host.levelToLoad = name; }

		public static void OpenURL(string url) { Console.WriteLine("open " + url); }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		public static int width = 1920;
		public static int height = 1080;
		public static int sleepTimeout;
	}

	public enum KeyCode { Escape }

	public struct Touch
	{
		public Vector2 deltaPosition;
	}

	/// <summary>Set by the host for one step.</summary>
	public static class Input
	{
		internal static Touch[] touches = new Touch[0];
		internal static KeyCode? keyDown;
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetKeyDown(KeyCode key) { return keyDown == key; }
	}

	public static class Debug
	{
		public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration) { }
	}

	public enum FullScreenMovieControlMode { Full }

	public static class Handheld
	{
		public static void PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode) { }
	}

	public class WaitForSeconds
	{
		public WaitForSeconds(float seconds) { }
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}
}
