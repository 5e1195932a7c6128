// Stand-in for Unity's player loop, the part of the engine that runs the scripts: scenes, frames,
// timers and coroutines, in Unity's order. This is the host side that the example and the tests
// drive; it has no renderer and no physics simulation.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Timer
		{
			public float due;

			public Action action;

			public MonoBehaviour owner;

			public string method;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();

		internal static readonly List<Timer> timers = new List<Timer>();

		private static readonly List<(MonoBehaviour owner, IEnumerator routine)> endOfFrame = new List<(MonoBehaviour, IEnumerator)>();

		private static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();

		private static bool building;

		internal static int loadedLevel;

		internal static int? pendingLevel;

		internal static string guiClick;

		/// <summary>Every line that Debug wrote, for the host and the tests to read.</summary>
		public static readonly List<string> log = new List<string>();

		/// <summary>The fixed time step of one frame, in seconds.</summary>
		public const float frameTime = 0.02f;

		public static void AddScene(string name, Action build)
		{
			scenes.Add((name, build));
		}

		public static string SceneName(int index) => scenes[index].name;

		public static int SceneIndex(string name) => scenes.FindIndex(s => s.name == name);

		/// <summary>Clears every object, timer, setting and input, as a fresh start of the game.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray())
			{
				Object.Destroy(go);
			}
			timers.Clear();
			endOfFrame.Clear();
			scenes.Clear();
			log.Clear();
			PlayerPrefs.prefs.Clear();
			Input.held.Clear();
			Input.down.Clear();
			Physics2D.ignored.Clear();
			Time.time = 0f;
			Time.timeScale = 1f;
			Social.Active = null;
			loadedLevel = 0;
			pendingLevel = null;
			guiClick = null;
		}

		/// <summary>Loads a scene at once: the objects that were not kept go, then its builder runs and
		/// the new objects wake.</summary>
		public static void LoadScene(int index)
		{
			pendingLevel = null;
			foreach (GameObject go in objects.Where(o => o.transform.parent == null && !o.keep).ToArray())
			{
				Object.Destroy(go);
			}
			loadedLevel = index;
			building = true;
			try
			{
				scenes[index].build();
			}
			finally
			{
				building = false;
			}
			foreach (GameObject go in objects.ToArray())
			{
				Awaken(go);
			}
		}

		/// <summary>Makes a template outside the scene: nothing wakes, updates or finds it.</summary>
		public static GameObject Prefab(GameObject go)
		{
			go.prefab = true;
			objects.Remove(go);
			foreach (Transform child in go.transform.children)
			{
				Prefab(child.gameObject);
			}
			return go;
		}

		internal static void Awaken(GameObject go)
		{
			if (building || go.prefab || !go.activeInHierarchy || !objects.Contains(go))
			{
				return;
			}
			foreach (MonoBehaviour m in go.GetComponents<MonoBehaviour>())
			{
				if (!m.awoken && !go.destroyed)
				{
					m.awoken = true;
					Call(m, "Awake");
				}
			}
			foreach (Transform child in go.transform.children.ToArray())
			{
				Awaken(child.gameObject);
			}
		}

		public static void Step(float seconds)
		{
			for (int i = 0; i < Mathf.RoundToInt(seconds / frameTime); i++)
			{
				Frame();
			}
		}

		public static void Frame()
		{
			Time.deltaTime = frameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour m in Live())
			{
				if (!m.started)
				{
					m.started = true;
					Call(m, "Start");
				}
			}
			if (Time.timeScale > 0f)
			{
				Each("FixedUpdate");
			}
			Each("Update");
			foreach (Timer t in timers.Where(t => t.due <= Time.time).ToArray())
			{
				timers.Remove(t);
				t.action();
			}
			Each("LateUpdate");
			Each("OnGUI");
			guiClick = null;
			foreach ((MonoBehaviour owner, IEnumerator routine) in endOfFrame.ToArray())
			{
				endOfFrame.Remove((owner, routine));
				Resume(owner, routine);
			}
			Input.down.Clear();
			if (pendingLevel.HasValue)
			{
				LoadScene(pendingLevel.Value);
			}
		}

		private static IEnumerable<MonoBehaviour> Live()
		{
			return objects.ToArray().Where(go => go.activeInHierarchy).SelectMany(go => go.GetComponents<MonoBehaviour>()).Where(m => m.enabled && m.awoken);
		}

		private static void Each(string method)
		{
			foreach (MonoBehaviour m in Live())
			{
				if (m.started && m.enabled && m && m.gameObject.activeInHierarchy)
				{
					Call(m, method);
				}
			}
		}

		internal static void After(float seconds, Action action, MonoBehaviour owner = null, string method = null)
		{
			timers.Add(new Timer { due = Time.time + seconds, action = action, owner = owner, method = method });
		}

		internal static void Invoke(MonoBehaviour m, string method)
		{
			if (m && !Call(m, method))
			{
				Debug.LogError("Trying to Invoke method: " + m.GetType().Name + "." + method + " couldn't be called.");
			}
		}

		/// <summary>Runs a coroutine to its next yield: WaitForSeconds follows scaled time,
		/// WaitForEndOfFrame the frame's end, anything else the next frame.</summary>
		internal static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			if (!owner || !owner.gameObject.activeInHierarchy || !Guard(() => routine.MoveNext()))
			{
				return;
			}
			if (routine.Current is WaitForEndOfFrame)
			{
				endOfFrame.Add((owner, routine));
			}
			else
			{
				After(routine.Current is WaitForSeconds w ? w.seconds : 0f, () => Resume(owner, routine));
			}
		}

		/// <summary>Calls a script's method by name, as Unity's messages do; false when it has none.
		/// An exception is logged and the frame goes on.</summary>
		internal static bool Call(MonoBehaviour m, string name, params object[] args)
		{
			MethodInfo method = null;
			for (Type t = m.GetType(); method == null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(i => i.Name == name && i.GetParameters().Length == args.Length);
			}
			if (method != null)
			{
				Guard(() => method.Invoke(m, args));
			}
			return method != null;
		}

		private static bool Guard(Func<object> call)
		{
			try
			{
				return call() is bool b && b;
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException);
			}
			catch (Exception e)
			{
				Debug.LogError(e);
			}
			return false;
		}

		public static void PressKey(string key)
		{
			Input.down.Add(key);
		}

		public static void HoldKey(string key, bool held)
		{
			if (held)
			{
				Input.held.Add(key);
			}
			else
			{
				Input.held.Remove(key);
			}
		}

		/// <summary>Clicks the OnGUI button with this text in the next frame.</summary>
		public static void ClickButton(string text)
		{
			guiClick = text;
		}

		/// <summary>Delivers a contact to both objects as the physics engine would: a collision or a
		/// trigger enter or stay, not between disabled colliders or layers that ignore each other.</summary>
		public static bool Contact(GameObject a, GameObject b, string kind)
		{
			Collider2D ca = a.collider2D, cb = b.collider2D;
			if (!a.activeInHierarchy || !b.activeInHierarchy || ca == null || cb == null || !ca.enabled || !cb.enabled || Physics2D.ignored.Contains((Math.Min(a.layer, b.layer), Math.Max(a.layer, b.layer))))
			{
				return false;
			}
			if (kind == "collision")
			{
				a.SendMessage("OnCollisionEnter2D", new Collision2D(b));
				b.SendMessage("OnCollisionEnter2D", new Collision2D(a));
			}
			else
			{
				string message = kind == "stay" ? "OnTriggerStay2D" : "OnTriggerEnter2D";
				a.SendMessage(message, cb);
				b.SendMessage(message, ca);
			}
			return true;
		}
	}
}
