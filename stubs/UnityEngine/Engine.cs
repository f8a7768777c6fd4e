// Stand-in for the Unity engine's own part: the frame loop that calls the scripts' messages by name,
// contacts, coroutines, delayed destroys and scene loading. It lets the scripts run headless; it is not Unity.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float step = 0.02f;
		public static List<GameObject> objects = new List<GameObject>();
		public static List<(string name, System.Action build)> scenes = new List<(string, System.Action)>();
		public static List<string> events = new List<string>();
		public static List<(string kind, Rect rect, string text)> drawn = new List<(string, Rect, string)>();
		public static int pendingLevel = -1;
		public static KeyCode? key;
		public static Vector3? click;
		internal static Dictionary<GameObject, float> destroys = new Dictionary<GameObject, float>();
		internal static List<(MonoBehaviour owner, IEnumerator routine)> routines = new List<(MonoBehaviour, IEnumerator)>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		// A fresh start: no scene, no saved prefs, time at normal speed.
		public static void Reset()
		{
			Clear();
			scenes.Clear();
			events.Clear();
			drawn.Clear();
			PlayerPrefs.ints.Clear();
			Resources.registered.Clear();
			Gizmos.spheres.Clear();
			StartApp.StartAppWrapper.loaded = false;
			Time.timeScale = 1;
			Application.loadedLevel = 0;
			pendingLevel = -1;
			key = null;
			click = null;
		}

		static void Clear()
		{
			objects.Clear();
			destroys.Clear();
			routines.Clear();
			touching.Clear();
		}

		public static void Run(float seconds)
		{
			for (float t = 0; t < seconds - step / 2; t += step)
				Frame();
		}

		public static void Frame()
		{
			Time.deltaTime = step * Time.timeScale;
			MonoBehaviour[] scripts = objects.ToArray().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();
			foreach (MonoBehaviour s in scripts.Where(s => s.enabled && !s.started))
			{
				s.started = true;
				Send(s, "Start");
			}
			foreach (MonoBehaviour s in scripts.Where(s => s.enabled && s.started))
				Send(s, "Update");
			Contacts();
			foreach (var r in routines.ToArray())
			{
				if (!objects.Contains(r.owner.gameObject))
					routines.Remove(r);
				else if (r.routine.Current is WaitForSeconds wait && (wait.seconds -= Time.deltaTime) > 0)
					continue;
				else if (!r.routine.MoveNext())
					routines.Remove(r);
			}
			drawn.Clear();
			// OnGUI is sent once per frame here, unlike Unity, which can call it several times in
			// a frame, once for each GUI event.
			foreach (MonoBehaviour s in scripts.Where(s => s.enabled && s.started))
			{
				GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(1, 1, 1));
				Send(s, "OnGUI");
			}
			key = null;
			click = null;
			foreach (GameObject go in destroys.Keys.ToArray())
				if ((destroys[go] -= Time.deltaTime) <= 0)
					Remove(go);
			if (pendingLevel >= 0)
			{
				Clear();
				Application.loadedLevel = pendingLevel;
				pendingLevel = -1;
				events.Add("load " + scenes[Application.loadedLevel].name);
				scenes[Application.loadedLevel].build();
			}
		}

		static void Remove(GameObject go)
		{
			destroys.Remove(go);
			objects.Remove(go);
			foreach (Transform child in go.transform.children)
				Remove(child.gameObject);
		}

		// On touching, both sides get OnTriggerEnter if either is a trigger, else OnCollisionEnter; a trigger pair that parts gets OnTriggerExit.
		static void Contacts()
		{
			Collider[] colliders = objects.SelectMany(o => o.components.OfType<Collider>()).ToArray();
			for (int i = 0; i < colliders.Length; i++)
				for (int j = i + 1; j < colliders.Length; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					bool trigger = a.isTrigger || b.isTrigger;
					if (Vector3.Distance(a.transform.position, b.transform.position) < a.radius + b.radius)
					{
						if (!touching.Add((a, b)))
							continue;
						// A non-trigger pair that parts gets nothing here, unlike Unity, which
						// sends OnCollisionExit.
						Send(a.gameObject, trigger ? "OnTriggerEnter" : "OnCollisionEnter", trigger ? b : new Collision { gameObject = b.gameObject });
						Send(b.gameObject, trigger ? "OnTriggerEnter" : "OnCollisionEnter", trigger ? a : new Collision { gameObject = a.gameObject });
					}
					else if (touching.Remove((a, b)) && trigger)
					{
						Send(a.gameObject, "OnTriggerExit", b);
						Send(b.gameObject, "OnTriggerExit", a);
					}
				}
		}

		public static void Send(GameObject to, string message, params object[] arguments)
		{
			// Only enabled scripts get the message here, unlike Unity, which also sends collision
			// and trigger messages to disabled scripts.
			foreach (MonoBehaviour s in to.components.OfType<MonoBehaviour>().Where(s => s.enabled))
				Send(s, message, arguments);
		}

		// Calls the script's method of that name, public or not; an exception is recorded and the frame goes on.
		static void Send(MonoBehaviour script, string message, params object[] arguments)
		{
			MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null || method.GetParameters().Length != arguments.Length)
				return;
			try
			{
				method.Invoke(script, arguments);
			}
			catch (TargetInvocationException e)
			{
				events.Add("exception " + e.InnerException.GetType().Name + " in " + script.GetType().Name + "." + message + ": " + e.InnerException.Message);
			}
		}
	}
}
