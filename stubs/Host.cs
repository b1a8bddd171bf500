// Stand-in for the Unity engine's player loop (namespace UnityEngine): the host's part, which Unity
// does itself. The start (example/) and the tests drive it: they register the scene builder, load
// scenes, run steps and hand on taps, animation events and input.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal class Invocation
		{
			public MonoBehaviour target;
			public string method;
			public float due, repeat;
		}

		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static readonly List<Object> toDestroy = new List<Object>();
		internal static string levelToLoad;
		static readonly List<MonoBehaviour> toAwake = new List<MonoBehaviour>(), toStart = new List<MonoBehaviour>();
		static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static int building;

		/// <summary>Builds the objects of the named scene.</summary>
		public static Action<string> SceneBuilder;

		/// <summary>What the scripts threw since the last Reset.</summary>
		public static readonly List<Exception> Errors = new List<Exception>();

		/// <summary>The live objects of the scene.</summary>
		public static IEnumerable<GameObject> Objects { get { return scene; } }

		/// <summary>Ends the scene and builds the named one; Awake runs once all its objects exist, then
		/// Start, as before the scene's first step.</summary>
		public static void Load(string name)
		{
			Clear();
			Time.timeSinceLevelLoad = 0;
			Application.loadedLevelName = name;
			Console.WriteLine("scene " + name);
			building++;
			SceneBuilder(name);
			building--;
			Awake();
			Start();
		}

		/// <summary>Takes a built object out of the scene as a template for Instantiate.</summary>
		public static void Prefab(GameObject template)
		{
			Remove(template);
		}

		/// <summary>Clears the scene, the clock, the input and the preferences.</summary>
		public static void Reset()
		{
			Clear();
			Errors.Clear();
			Time.time = 0;
			Time.timeScale = 1;
			Input.keyDown = null;
			Input.touches = new Touch[0];
			PlayerPrefs.path = null;
		}

		/// <summary>One step of 0.02 s: Start where due, Update, FixedUpdate, 3D bodies, due invokes, Start
		/// of objects made meanwhile, overlap messages, then pending destroys and a pending scene load.</summary>
		public static void Step()
		{
			Start();
			Time.deltaTime = 0.02f * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.timeSinceLevelLoad += Time.deltaTime;
			Broadcast("Update");
			Broadcast("FixedUpdate");
			foreach (Rigidbody body in scene.SelectMany(g => g.components.OfType<Rigidbody>()).ToList())
			{
				body.velocity = body.velocity * Math.Max(0, 1 - body.drag * Time.deltaTime);
				body.transform.position += body.velocity * Time.deltaTime;
			}
			RunInvokes();
			Start();
			Overlaps();
			foreach (Object o in toDestroy.ToList())
			{
				if (o is GameObject g)
				{
					g.transform.parentTransform?.children.Remove(g.transform);
					Remove(g);
				}
				else if (o is Component c) c.gameObject.components.Remove(c);
			}
			toDestroy.Clear();
			if (levelToLoad != null) Load(levelToLoad);
		}

		/// <summary>Hands a message (OnMouseDown, OnMouseUp, OnMouseExit or an animation event) to the
		/// object's components, then runs a step.</summary>
		public static void Send(GameObject target, string message)
		{
			Start();
			foreach (Component c in target.components.ToList()) Call(c, message);
			Step();
		}

		public static void Key(KeyCode key)
		{
			Input.keyDown = key;
			Step();
			Input.keyDown = null;
		}

		public static void Drag(Vector2 delta)
		{
			Input.touches = new[] { new Touch { deltaPosition = delta } };
			Step();
			Input.touches = new Touch[0];
		}

		internal static void Attach(GameObject go, Component c)
		{
			c.gameObject = go;
			go.components.Add(c);
			if (c is MonoBehaviour behaviour)
			{
				toAwake.Add(behaviour);
				toStart.Add(behaviour);
				if (building == 0) Awake();
			}
		}

		/// <summary>Copies the object, its components with their field values, and its children; only
		/// the copy's root gets "(Clone)".</summary>
		internal static GameObject Copy(GameObject original, Vector3? position)
		{
			building++;
			GameObject copy = CopyTree(original, null);
			building--;
			copy.name += "(Clone)";
			if (position.HasValue) copy.transform.position = position.Value;
			if (building == 0) Awake();
			return copy;
		}

		static GameObject CopyTree(GameObject original, Transform parent)
		{
			GameObject copy = new GameObject(original.name) { tag = original.tag, layer = original.layer };
			copy.transform.parentTransform = parent;
			parent?.children.Add(copy.transform);
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localScale = original.transform.localScale;
			foreach (Component c in original.components.Where(c => !(c is Transform))) Attach(copy, (Component)c.Clone());
			foreach (Transform child in original.transform.children) CopyTree(child.gameObject, copy.transform);
			return copy;
		}

		internal static IEnumerable<Collider2D> Colliders()
		{
			return scene.SelectMany(g => g.components.OfType<Collider2D>());
		}

		internal static void Box(Collider2D c, out Vector2 min, out Vector2 max)
		{
			Vector3 p = c.transform.position, s = c.transform.localScale;
			float x = p.x + c.offset.x * s.x, y = p.y + c.offset.y * s.y, w = Math.Abs(c.size.x * s.x) / 2, h = Math.Abs(c.size.y * s.y) / 2;
			min = new Vector2(x - w, y - h);
			max = new Vector2(x + w, y + h);
		}

		/// <summary>Calls the named method, private ones too, where the component has it.</summary>
		internal static void Call(Component c, string method, params object[] args)
		{
			if (!methods.TryGetValue((c.GetType(), method), out MethodInfo m))
				methods[(c.GetType(), method)] = m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null || m.GetParameters().Length != args.Length) return;
			try
			{
				m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, args, null);
			}
			catch (Exception e)
			{
				// As Unity does, the exception is logged and the step goes on.
				Errors.Add(e);
				Console.Error.WriteLine("exception in " + c.GetType().Name + "." + method + ": " + e);
			}
		}

		static void Clear()
		{
			foreach (GameObject g in scene) g.inScene = false;
			scene.Clear();
			invokes.Clear();
			toDestroy.Clear();
			toAwake.Clear();
			toStart.Clear();
			contacts.Clear();
			levelToLoad = null;
		}

		static void Remove(GameObject g)
		{
			g.inScene = false;
			scene.Remove(g);
			foreach (Transform child in g.transform.children) Remove(child.gameObject);
		}

		static void Awake()
		{
			while (toAwake.Count > 0)
			{
				MonoBehaviour behaviour = toAwake[0];
				toAwake.RemoveAt(0);
				if (behaviour.gameObject.inScene) Call(behaviour, "Awake");
			}
		}

		static void Start()
		{
			while (toStart.Count > 0)
			{
				MonoBehaviour behaviour = toStart[0];
				toStart.RemoveAt(0);
				if (behaviour.gameObject.inScene) Call(behaviour, "Start");
			}
		}

		static void Broadcast(string message)
		{
			foreach (MonoBehaviour behaviour in scene.SelectMany(g => g.components).OfType<MonoBehaviour>().Where(b => b.enabled).ToList())
				if (behaviour.gameObject.inScene) Call(behaviour, message);
		}

		static void RunInvokes()
		{
			while (true)
			{
				Invocation next = invokes.Where(i => i.due <= Time.time + 0.0001f).OrderBy(i => i.due).FirstOrDefault();
				if (next == null) return;
				bool alive = next.target.gameObject.inScene && next.target.gameObject.components.Contains(next.target);
				if (next.repeat < 0 || !alive) invokes.Remove(next);
				else next.due += next.repeat;
				if (alive) Call(next.target, next.method);
			}
		}

		/// <summary>Box colliders that start, keep or stop overlapping, where one has a Rigidbody2D
		/// (on itself or above) and the two not the same: trigger messages where either is a trigger,
		/// collision messages else, on both sides.</summary>
		static void Overlaps()
		{
			List<Collider2D> colliders = Colliders().ToList();
			HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Rigidbody2D a = Body(colliders[i]), b = Body(colliders[j]);
					if (a == b) continue;
					Box(colliders[i], out Vector2 min1, out Vector2 max1);
					Box(colliders[j], out Vector2 min2, out Vector2 max2);
					if (min1.x < max2.x && min2.x < max1.x && min1.y < max2.y && min2.y < max1.y) now.Add((colliders[i], colliders[j]));
				}
			foreach (var pair in now) Contact(pair, contacts.Contains(pair) ? "Stay2D" : "Enter2D");
			foreach (var pair in contacts.Where(p => !now.Contains(p) && p.Item1.gameObject.inScene && p.Item2.gameObject.inScene).ToList()) Contact(pair, "Exit2D");
			contacts = now;
		}

		static Rigidbody2D Body(Collider2D c)
		{
			for (Transform t = c.transform; t != null; t = t.parent)
				if (t.GetComponent<Rigidbody2D>() != null) return t.GetComponent<Rigidbody2D>();
			return null;
		}

		static void Contact((Collider2D a, Collider2D b) pair, string phase)
		{
			bool trigger = pair.a.isTrigger || pair.b.isTrigger;
			Notify(pair.a, pair.b, trigger, phase);
			Notify(pair.b, pair.a, trigger, phase);
		}

		static void Notify(Collider2D self, Collider2D other, bool trigger, string phase)
		{
			if (!self.gameObject.inScene) return;
			foreach (Component c in self.gameObject.components.ToList())
			{
				if (trigger) Call(c, "OnTrigger" + phase, other);
				else Call(c, "OnCollision" + phase, new Collision2D { gameObject = other.gameObject });
			}
		}
	}
}
