// Stand-in for the Unity engine: the player loop, which the host (the example, the tests) runs
// frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// What the Unity player does around the scripts: scenes, frames, messages and coroutines.
	/// </summary>
	public static class Engine
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		/// <summary>
		/// The builder of each level, by name: it makes the objects that the scene holds.
		/// </summary>
		public static readonly Dictionary<string, Action> levels = new Dictionary<string, Action>();
		internal static readonly List<GameObject> destroying = new List<GameObject>();
		internal static string pendingLevel;
		static readonly List<Routine> routines = new List<Routine>();
		static double time;
		static bool building;

		class Routine
		{
			public Component owner;
			public IEnumerator body;
			public double resumeAt;
		}

		/// <summary>
		/// Destroys every object not kept by DontDestroyOnLoad, builds the level and wakes it.
		/// </summary>
		public static void Load (string level)
		{
			foreach (GameObject obj in objects) {
				if (!obj.kept)
					destroying.Add(obj);
			}
			DestroyPending();
			Application.loadedLevelName = level;
			Console.WriteLine("scene " + level);
			building = true;
			levels[level]();
			building = false;
			WakeAll();
			DestroyPending();
		}

		/// <summary>
		/// One frame of 0.02 s times Time.timeScale; the input for it is set beforehand.
		/// </summary>
		public static void Frame ()
		{
			time += 0.02 * Time.timeScale;
			Input.BeginFrame();
			Call("Start");
			if (Time.timeScale != 0f) {
				Call("FixedUpdate");
				Physics2D.Step();
			}
			Call("Update");
			foreach (Routine routine in routines.ToArray()) {
				if (routine.owner.destroyed || !routine.owner.gameObject.activeInHierarchy)
					routines.Remove(routine);
				else if (time >= routine.resumeAt - 0.000001 && !Step(routine))
					routines.Remove(routine);
			}
			foreach (GameObject obj in objects) {
				foreach (Component component in obj.components) {
					if (component is AudioSource)
						((AudioSource)component).Advance(0.02f);
				}
			}
			DestroyPending();
			if (pendingLevel != null) {
				string level = pendingLevel;
				pendingLevel = null;
				Load(level);
			}
		}

		/// <summary>
		/// Sends a message to the scripts of every active object, as the player does with
		/// OnApplicationFocus and OnApplicationPause.
		/// </summary>
		public static void SendToAll (string message, params object[] args)
		{
			foreach (GameObject obj in objects.ToArray()) {
				if (obj.activeInHierarchy)
					SendToObject(obj, message, args);
			}
		}

		/// <summary>
		/// A fresh run of the player: no objects, nothing saved, default settings.
		/// </summary>
		public static void Reset ()
		{
			foreach (GameObject obj in objects)
				obj.destroyed = true;
			objects.Clear();
			destroying.Clear();
			routines.Clear();
			pendingLevel = null;
			time = 0;
			Time.timeScale = 1f;
			Application.platform = RuntimePlatform.WindowsPlayer;
			Application.hasQuit = false;
			Screen.width = 800;
			Screen.height = 480;
			PlayerPrefs.DeleteAll();
			Input.Clear();
		}

		internal static void SendToObject (GameObject obj, string message, params object[] args)
		{
			foreach (Component component in obj.components.ToArray()) {
				if (component is MonoBehaviour)
					Send(component, message, args);
			}
		}

		/// <summary>
		/// Finds the message by name, private or not, as Unity does.
		/// </summary>
		static void Send (Component target, string message, params object[] args)
		{
			MethodInfo method = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		/// <summary>
		/// Start runs once, before a script's first Update; disabled scripts and inactive objects are
		/// skipped.
		/// </summary>
		static void Call (string message)
		{
			foreach (GameObject obj in objects.ToArray()) {
				foreach (Component component in obj.components.ToArray()) {
					MonoBehaviour script = component as MonoBehaviour;
					if ((object)script == null || !script.enabled || !script.awoken || !obj.activeInHierarchy)
						continue;
					if (message == "Start") {
						if (script.started)
							continue;
						script.started = true;
					} else if (!script.started) {
						continue;
					}
					Send(script, message);
				}
			}
		}

		internal static void Wake (Component component)
		{
			if (building || component.awoken)
				return;
			component.awoken = true;
			if (component is MonoBehaviour)
				Send(component, "Awake");
			component.OnWake();
		}

		internal static void WakeAll ()
		{
			foreach (GameObject obj in objects.ToArray()) {
				if (!obj.activeInHierarchy)
					continue;
				foreach (Component component in obj.components.ToArray())
					Wake(component);
			}
		}

		internal static void StartCoroutine (Component owner, IEnumerator body)
		{
			Routine routine = new Routine { owner = owner, body = body };
			if (Step(routine))
				routines.Add(routine);
		}

		/// <summary>
		/// Runs the coroutine to its next yield; WaitForSeconds counts scaled time.
		/// </summary>
		static bool Step (Routine routine)
		{
			if (!routine.body.MoveNext())
				return false;
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.resumeAt = time + (wait == null ? 0f : wait.seconds);
			return true;
		}

		/// <summary>
		/// Destroys take effect at the end of the frame, with OnDisable.
		/// </summary>
		static void DestroyPending ()
		{
			while (destroying.Count > 0) {
				GameObject obj = destroying[0];
				destroying.RemoveAt(0);
				if (obj.destroyed)
					continue;
				if (obj.activeInHierarchy) {
					foreach (Component component in obj.components.ToArray()) {
						if (component is MonoBehaviour && component.awoken && ((Behaviour)component).enabled)
							Send(component, "OnDisable");
					}
				}
				obj.destroyed = true;
				objects.Remove(obj);
			}
		}
	}
}
