// Stand-in for the Unity engine: the player's frame loop, and the static services that scripts read.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	/// <summary>
	/// The Unity player's part: one live scene, and a call that runs one frame of it.
	/// </summary>
	public static class Host {
		public static readonly List<GameObject> scene = new List<GameObject> ();
		internal static readonly HashSet<GameObject> destroyed = new HashSet<GameObject> ();

		public static void Frame (float deltaTime) {
			Time.deltaTime = deltaTime;
			AudioSettings.dspTime += deltaTime;
			// Objects made or destroyed during the frame take effect in the next one.
			List<Component> live = scene.SelectMany (o => o.components).ToList ();
			foreach (Component component in live.Where (c => !c.started)) {
				component.started = true;
				Call (component, "Start");
			}
			foreach (Component component in live)
				Call (component, "Update");
			GUI.drawn.Clear ();
			GUI.color = new Color (1, 1, 1, 1);
			foreach (Component component in live)
				Call (component, "OnGUI");
			scene.RemoveAll (destroyed.Contains);
			destroyed.Clear ();
		}

		/// <summary>
		/// Scripts' message methods are private, so they are found by name, as Unity does.
		/// </summary>
		internal static void Call (Component component, string message) {
			MethodInfo method = component.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			if (method != null)
				method.Invoke (component, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
	}

	public static class Application {
		public static string loadedLevelName { get; private set; }

		/// <summary>
		/// Scenes are not written: whoever runs the host sets the new level's objects up.
		/// </summary>
		public static void LoadLevel (string name) {
			loadedLevelName = name;
			Host.scene.RemoveAll (o => !o.keptOnLoad);
		}
	}

	public static class Random {
		private static System.Random generator = new System.Random ();

		public static int seed { set { generator = new System.Random (value); } }

		public static int Range (int min, int max) {
			return max > min ? generator.Next (min, max) : min;
		}

		public static float Range (float min, float max) {
			return min + generator.Next (int.MaxValue) / (float)(int.MaxValue - 1) * (max - min);
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	public enum KeyCode { UpArrow, DownArrow }

	public static class Input {
		/// <summary>
		/// The keys the host holds down.
		/// </summary>
		public static readonly HashSet<KeyCode> held = new HashSet<KeyCode> ();

		public static bool GetKey (KeyCode key) {
			return held.Contains (key);
		}
	}
}
