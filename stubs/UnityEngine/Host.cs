// Stand-in for the Unity player (not rebuilt): the frame loop, scenes, messages by name and Invoke.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal class Pending
		{
			public MonoBehaviour target;
			public string method;
			public double due;
			public int frame;
		}

		public const float frameTime = 0.02f;
		public static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
		internal static List<GameObject> roots = new List<GameObject>();
		internal static List<Pending> invokes = new List<Pending>();
		internal static List<GameObject> destroyQueue = new List<GameObject>();
		internal static List<AsyncOperation> loads = new List<AsyncOperation>();
		internal static bool building;
		internal static double time;
		internal static int frame;
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static string pendingLevel;
		static bool pendingAdditive;

		// What the player does: set by the host before a frame.
		public static bool editor;
		public static bool quit;
		public static KeyCode? key;
		public static float horizontal;
		public static Vector3 acceleration;
		public static Vector2? tap;
		public static List<string> drawn = new List<string>();

		public static void Log(string line)
		{
			Console.WriteLine(line);
		}

		public static List<GameObject> All()
		{
			List<GameObject> all = new List<GameObject>();
			foreach (GameObject root in roots.ToArray())
				Collect(root, all);
			return all;
		}

		static void Collect(GameObject g, List<GameObject> all)
		{
			all.Add(g);
			foreach (Transform child in g.transform.children)
				Collect(child.gameObject, all);
		}

		// Awake once when first active, OnEnable and OnDisable as a component goes live or stops.
		internal static void Refresh(GameObject g)
		{
			if (building)
				return;
			bool active = g.activeInHierarchy;
			foreach (Component c in g.components.ToArray())
			{
				if (active && !c.awoken)
				{
					c.awoken = true;
					Send(c, "Awake");
				}
				bool live = active && (!(c is Behaviour b) || b.enabled);
				if (live != c.live)
				{
					c.live = live;
					Send(c, live ? "OnEnable" : "OnDisable");
				}
			}
			foreach (Transform child in g.transform.children.ToArray())
				Refresh(child.gameObject);
		}

		public static void Send(Component c, string message, params object[] args)
		{
			if (!methods.TryGetValue((c.GetType(), message), out MethodInfo method))
				methods[(c.GetType(), message)] = method = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return;
			try
			{
				method.Invoke(c, method.GetParameters().Length == 0 ? null : args);
			}
			catch (TargetInvocationException e)
			{
				Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " in " + c.GetType().Name + "." + message);
			}
		}

		static void SendAll(string message)
		{
			foreach (GameObject g in All())
				foreach (Component c in g.components.ToArray())
					if (c.live)
						Send(c, message);
		}

		public static void Frame()
		{
			frame++;
			foreach (GameObject g in All())
				foreach (Component c in g.components.ToArray())
					if (c.live && !c.started)
					{
						c.started = true;
						Send(c, "Start");
					}
			if (Time.timeScale > 0)
				SendAll("FixedUpdate");
			SendAll("Update");
			foreach (Pending p in invokes.OrderBy(p => p.due).ToList())
				if (p.due <= time + 1e-6 && p.frame < frame && invokes.Remove(p))
					Send(p.target, p.method);
			drawn = new List<string>();
			SendAll("OnGUI");
			if (tap != null)
				Log("the tap hits no button");
			tap = null;
			key = null;
			time += Time.deltaTime;
			foreach (GameObject g in destroyQueue)
				Remove(g);
			destroyQueue.Clear();
			foreach (AsyncOperation load in loads.ToArray())
			{
				// A background load rises 0.25 a frame and swaps the scene in after four frames,
				// whereas Unity's progress follows the real loading work.
				load.progress = Math.Min(1f, load.progress + 0.25f);
				if (load.progress >= 1f)
				{
					loads.Remove(load);
					Load(load.level, false);
				}
			}
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				if (!pendingAdditive)
					foreach (GameObject g in roots.ToArray())
						Remove(g);
				Build(level);
			}
		}

		static void Remove(GameObject g)
		{
			List<GameObject> parts = new List<GameObject>();
			Collect(g, parts);
			foreach (GameObject part in parts)
				part.destroyed = true;
			if (g.transform.parent == null)
				roots.Remove(g);
			else
				g.transform.parent.children.Remove(g.transform);
			invokes.RemoveAll(p => p.target.gameObject.destroyed);
		}

		internal static void Load(string level, bool additive)
		{
			Log((additive ? "loading scene additively: " : "loading scene: ") + level);
			pendingLevel = level;
			pendingAdditive = additive;
		}

		// Builds a scene with its fields set, then wakes it, as a scene file is loaded.
		public static void Build(string level)
		{
			building = true;
			scenes.Find(s => s.name == level).build();
			building = false;
			foreach (GameObject root in roots.ToArray())
				Refresh(root);
		}

		// Takes an object out of the scene, as an asset that is only cloned.
		public static GameObject Prefab(GameObject g)
		{
			roots.Remove(g);
			return g;
		}
	}
}
