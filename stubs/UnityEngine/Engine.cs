// Stand-in for the Unity engine, which is not here: the frame loop that the host program drives.
// Loading a scene drops every object not kept by DontDestroyOnLoad and builds the named scene; then
// Awake runs on every new object and Start on every behaviour before its first Update. Invoke and
// coroutines run on game time, Destroy and Application.LoadLevel at the end of the frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 1f / 60f;
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<GameObject> doomed = new List<GameObject>();
		static readonly List<Timed> timed = new List<Timed>();
		internal static string levelToLoad;
		static double time;
		static int frame;

		class Timed
		{
			public MonoBehaviour owner;
			public string method;
			public IEnumerator routine;
			public double due;
			public int frame;
		}

		// The live objects, in creation order.
		public static IList<GameObject> Objects { get { return objects.AsReadOnly(); } }

		public static IDictionary<string, int> Prefs { get { return PlayerPrefs.Values; } }

		public static void AddScene(string name, Action build)
		{
			scenes[name] = build;
		}

		// Takes a built object out of the scene, to be cloned by Instantiate.
		public static GameObject Prefab(GameObject original)
		{
			objects.Remove(original);
			return original;
		}

		public static void Load(string name)
		{
			objects.RemoveAll(o => o.destroyed = !o.persistent);
			int first = objects.Count;
			scenes[name]();
			Application.loadedLevelName = name;
			foreach (GameObject o in objects.GetRange(first, objects.Count - first))
				foreach (MonoBehaviour behaviour in o.Behaviours())
					Send(behaviour, "Awake");
			StartAll();
			Flush();
		}

		// The finger at a screen point, down or up; it goes down or up in the next frame.
		public static void Mouse(Vector3 position, bool held)
		{
			Input.mousePosition = position;
			Input.down = held && !Input.held;
			Input.up = !held && Input.held;
			Input.held = held;
		}

		// One frame: physics, Start, what the host delivers, Update, Invoke and coroutines, then the
		// end of the frame.
		public static void Frame(Action delivered = null)
		{
			frame++;
			time += FrameTime;
			foreach (GameObject o in objects.ToArray())
				if (o.rigidbody2D != null && o.activeInHierarchy)
					o.rigidbody2D.Fall(FrameTime);
			StartAll();
			if (delivered != null)
				delivered();
			foreach (GameObject o in objects.ToArray())
				if (o.activeInHierarchy)
					foreach (MonoBehaviour behaviour in o.Behaviours())
						if (behaviour.started)
							Send(behaviour, "Update");
			foreach (Timed t in timed.ToArray())
			{
				if (t.frame == frame || t.due > time + 1e-6)
					continue;
				timed.Remove(t);
				if (t.owner.gameObject.destroyed)
					continue;
				if (t.routine != null)
					Step(t.owner, t.routine);
				else
					Send(t.owner, t.method);
			}
			Input.down = Input.up = false;
			Flush();
			if (levelToLoad != null)
			{
				string name = levelToLoad;
				levelToLoad = null;
				Load(name);
			}
		}

		static void StartAll()
		{
			for (int i = 0; i < objects.Count; i++)
				if (objects[i].activeInHierarchy)
					foreach (MonoBehaviour behaviour in objects[i].Behaviours())
						if (!behaviour.started)
						{
							behaviour.started = true;
							Send(behaviour, "Start");
						}
		}

		static void Flush()
		{
			objects.RemoveAll(o => o.destroyed = Doomed(o));
			doomed.Clear();
		}

		static bool Doomed(GameObject o)
		{
			return doomed.Contains(o) || o.transform.parent != null && Doomed(o.transform.parent.gameObject);
		}

		internal static void Later(MonoBehaviour owner, string method, IEnumerator routine, float delay)
		{
			timed.Add(new Timed { owner = owner, method = method, routine = routine, due = time + delay, frame = frame });
		}

		internal static void Step(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				Later(owner, null, routine, wait == null ? 0 : wait.seconds);
			}
		}

		// Message methods are found by name, private ones too; an exception is printed and the frame
		// goes on, as in Unity.
		internal static void Send(MonoBehaviour behaviour, string method, object value = null)
		{
			MethodInfo found = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try
			{
				if (found != null)
					found.Invoke(behaviour, found.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(e.InnerException);
			}
		}
	}
}
