// Stand-in for Unity 4's engine, not Unity itself: the host's side. It runs frames as Unity orders
// them, passes on clicks and touches, and loads the scene that BuildScene builds.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		private class Timer
		{
			public MonoBehaviour owner;
			public IEnumerator routine;
			public string method;
			public double due;
		}

		public const float FrameStep = 1f / 60;
		public static Action<string> BuildScene;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyPending = new List<Object>();
		private static readonly List<Timer> timers = new List<Timer>();
		private static double now;

		public static IEnumerable<GameObject> ActiveObjects
		{
			get { return objects.Where(go => go.activeInHierarchy).ToArray(); }
		}

		// Every object goes, kept ones too, and time starts anew.
		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray()) Remove(go);
			destroyPending.Clear();
			timers.Clear();
			now = 0;
			Time.timeScale = 1;
			Input.target = null;
			Application.levelToLoad = Application.loadedLevelName = null;
		}

		public static void Load(string name)
		{
			foreach (GameObject go in objects.Where(go => go.transform.parent == null && !go.kept).ToArray())
				Remove(go);
			Application.loadedLevelName = name;
			Console.WriteLine("scene: " + name);
			Directory.CreateDirectory(Application.persistentDataPath);
			BuildScene(name);
			StartScripts();
		}

		// Awake where it is still due, then Start, before a script's first Update.
		private static void StartScripts()
		{
			foreach (Component c in Live())
			{
				if (!c.awake) c.Wake();
				if (!c.started) { c.started = true; Call(c, "Start", null); }
			}
		}

		// A prefab is an asset: it lives outside the scene and only its copies run.
		public static GameObject Prefab(GameObject go)
		{
			objects.Remove(go);
			foreach (Transform child in go.transform.children) Prefab(child.gameObject);
			return go;
		}

		public static void Frame()
		{
			Time.deltaTime = FrameStep * Time.timeScale;
			now += Time.deltaTime;
			StartScripts();
			foreach (Component c in Live()) Call(c, "FixedUpdate", null);
			if (Input.down && Input.target != null && (Input.target.GetComponent<Collider>() != null || Input.target.GetComponent<Collider2D>() != null))
				Input.target.SendMessage("OnMouseDown", null, SendMessageOptions.DontRequireReceiver);
			foreach (Component c in Live()) Call(c, "Update", null);
			foreach (Timer t in timers.ToArray())
			{
				if (t.owner == null) timers.Remove(t);
				else if (now + 1e-6 >= t.due)
				{
					timers.Remove(t);
					if (t.routine == null) Call(t.owner, t.method, null);
					else if (t.routine.MoveNext()) Schedule(t.owner, t.routine, null);
				}
			}
			Input.down = false;
			foreach (Object o in destroyPending.ToArray()) Remove(o);
			destroyPending.Clear();
			string level = Application.levelToLoad;
			Application.levelToLoad = null;
			if (level != null) Load(level);
		}

		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds / FrameStep); i++) Frame();
		}

		// One frame in which the player clicks the active object of that name.
		public static bool Click(string name)
		{
			GameObject go = GameObject.Find(name);
			if (go == null) return false;
			Input.target = go;
			Input.down = true;
			Frame();
			return true;
		}

		// The body tagged tag enters the trigger of that name, then one frame runs.
		public static bool Enter(string trigger, string tag)
		{
			GameObject go = GameObject.Find(trigger);
			GameObject body = ActiveObjects.FirstOrDefault(o => o.tag == tag && o.GetComponent<Collider2D>() != null);
			if (go == null || body == null) return false;
			go.SendMessage("OnTriggerEnter2D", body.GetComponent<Collider2D>(), SendMessageOptions.DontRequireReceiver);
			Frame();
			return true;
		}

		internal static void Schedule(MonoBehaviour owner, IEnumerator routine, string method, float seconds = 0)
		{
			if (routine != null && routine.Current is WaitForSeconds wait) seconds = wait.seconds;
			timers.Add(new Timer { owner = owner, routine = routine, method = method, due = now + seconds });
		}

		// Calls a script's method by name, public or not, with value where it takes one. As in Unity,
		// an exception is printed and the frame goes on.
		internal static void Call(Component c, string method, object value)
		{
			MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return;
			try
			{
				m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
			}
			catch (Exception e)
			{
				Console.WriteLine(e.GetType().Name + ": " + e.Message);
			}
		}

		private static IEnumerable<Component> Live()
		{
			return ActiveObjects.SelectMany(go => go.components).ToArray();
		}

		private static void Remove(Object o)
		{
			o.destroyed = true;
			if (o is GameObject go)
			{
				objects.Remove(go);
				foreach (Component c in go.components) c.destroyed = true;
				foreach (Transform child in go.transform.children) Remove(child.gameObject);
			}
		}
	}
}
