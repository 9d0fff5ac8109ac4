using System;
using System.IO;
using System.Runtime.InteropServices;
using UnityEngine;
using Xunit;

// The stand-in's scene is one global scene.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene, released triggers and keys, and a captured standard output.
/// </summary>
public abstract class SceneTest {
	[DllImport ("OculusPlugin")]
	protected static extern void OVR_GamepadController_SetAxis (int axis, float value);

	protected readonly StringWriter output = new StringWriter ();

	protected SceneTest () {
		Application.LoadLevel ("test");
		Host.scene.Clear ();
		Input.held.Clear ();
		OVR_GamepadController_SetAxis (4, 0);
		OVR_GamepadController_SetAxis (5, 0);
		Screen.width = 1000;
		Screen.height = 800;
		Console.SetOut (output);
	}

	protected static T Add<T> (string tag = "Untagged") where T : Component, new() {
		return new GameObject (typeof (T).Name) { tag = tag }.AddComponent<T> ();
	}

	protected static void Frames (int count, float deltaTime = 0.1f) {
		for (int i = 0; i < count; i++)
			Host.Frame (deltaTime);
	}

	/// <summary>
	/// The objects of the "fxtest" level that the scripts find by tag: type manager, game master and player.
	/// </summary>
	protected static GameMaster Master (int buttonType = 0) {
		Add<gameTypeCheck> ("typeManager").buttonType = buttonType;
		GameMaster master = Add<GameMaster> ("Game Master");
		master.subtitle = new GUISkin ();
		master.twigSnaps = new[] { new AudioClip ("twig", 1) };
		master.breathing = new[] { new AudioClip ("breath", 2) };
		Add<Player> ("Player");
		return master;
	}

	protected static string Subtitle () {
		Drawing label = GUI.drawn.Find (d => d.text != null);
		return label == null ? null : label.text;
	}
}
