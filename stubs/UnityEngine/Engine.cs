// A stand-in for the Unity engine: the engine's part that loads the scripts and sends them their messages,
// the clock, the saved values and the application, for the host (example/) and the tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static List<GameObject> scene = new List<GameObject>();
		static List<Timer> timers = new List<Timer>();

		class Timer
		{
			public float time;
			public GameObject owner;
			public Action action;
		}

		public static GameObject Add(string name, string tag, params Type[] componentTypes)
		{
			GameObject gameObject = new GameObject();
			gameObject.name = name;
			gameObject.tag = tag;
			scene.Add(gameObject);
			foreach(Type componentType in componentTypes) {
				gameObject.AddComponent(componentType);
			}
			SendAll(gameObject, "Awake");
			SendAll(gameObject, "Main");
			return gameObject;
		}

		public static void Touch(GameObject a, GameObject b)
		{
			Collider colliderA = a.GetComponent<Collider>();
			Collider colliderB = b.GetComponent<Collider>();
			if(colliderA != null && colliderB != null) {
				SendAll(a, "OnTriggerEnter", colliderB);
				SendAll(b, "OnTriggerEnter", colliderA);
			}
		}

		public static void Click(GameObject gameObject)
		{
			SendAll(gameObject, "OnMouseUp");
		}

		public static void Wait(float seconds)
		{
			for(int frame = 0; frame < Math.Round(seconds / Time.step); frame++) {
				foreach(GameObject gameObject in scene.ToArray()) {
					foreach(MonoBehaviour script in Scripts(gameObject)) {
						if(!script.started && scene.Contains(gameObject)) {
							script.started = true;
							Send(script, "Start");
						}
						if(scene.Contains(gameObject)) {
							Send(script, "Update");
						}
					}
				}
				Time.time += Time.step;
				foreach(Timer timer in timers.ToArray()) {
					if(timer.time <= Time.time) {
						timers.Remove(timer);
						if(timer.owner == null || scene.Contains(timer.owner)) {
							timer.action();
						}
					}
				}
			}
		}

		internal static void Send(MonoBehaviour script, string message, params object[] args)
		{
			MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if(method != null) {
				IEnumerator routine = method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null) as IEnumerator;
				if(routine != null) {
					Resume(script, routine);
				}
			}
		}

		internal static void After(GameObject owner, float seconds, Action action)
		{
			Timer timer = new Timer();
			timer.time = Time.time + seconds;
			timer.owner = owner;
			timer.action = action;
			timers.Add(timer);
		}

		static void Resume(MonoBehaviour script, IEnumerator routine)
		{
			if(routine.MoveNext()) {
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				After(script.gameObject, wait == null ? 0 : wait.seconds, () => Resume(script, routine));
			}
		}

		static void SendAll(GameObject gameObject, string message, params object[] args)
		{
			foreach(MonoBehaviour script in Scripts(gameObject)) {
				Send(script, message, args);
			}
		}

		static List<MonoBehaviour> Scripts(GameObject gameObject)
		{
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach(Component component in gameObject.components) {
				if(component is MonoBehaviour) {
					scripts.Add((MonoBehaviour)component);
				}
			}
			return scripts;
		}
	}

	public static class Time
	{
		public static float step = 1 / 32f;
		public static float time;
		/// <summary>
		/// Nothing in this stub reads timeScale, so changing it neither slows nor stops the clock
		/// that Wait advances, unlike Unity, where Time.time follows it.
		/// </summary>
		public static float timeScale = 1;
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in this dictionary for the current process, unlike Unity's PlayerPrefs,
		/// which keeps them saved between runs.
		/// </summary>
		static Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			return values.GetValueOrDefault(key);
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static void DeleteAll()
		{
			values.Clear();
		}
	}

	public static class Application
	{
		public static string loadedLevelName;
		public static bool isPlaying = true;

		public static void LoadLevel(string name)
		{
			Console.WriteLine("scene " + name);
			loadedLevelName = name;
			Engine.scene.Clear();
		}

		public static void Quit()
		{
			Console.WriteLine("quit");
			isPlaying = false;
		}

		public static void OpenURL(string url)
		{
			// Only prints the URL, unlike Unity, which opens it.
			Console.WriteLine("open " + url);
		}
	}
}
