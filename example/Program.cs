// The Unity player's part: sets the game's two levels up as their scenes would hold them, with placeholder
// art, and plays them on the engine stand-in. Usage: dotnet run --project example [buttonType]
using System;
using System.Linq;
using System.Runtime.InteropServices;
using UnityEngine;

static class Program {
	[DllImport ("OculusPlugin")]
	private static extern void OVR_GamepadController_SetAxis (int axis, float value);

	private const float frameTime = 0.1f;
	private static readonly Vector3 teddyBear = new Vector3 (1021, 0.5f, 915);

	static void Main (string[] args) {
		UnityEngine.Random.seed = 1105; // The child's watcher events are due 30 and 34 s in.

		// The intro level: the type manager, and an animation that loads "fxtest" when it ends.
		new GameObject ("typeManager") { tag = "typeManager" }.AddComponent<gameTypeCheck> ().buttonType = args.Length > 0 ? int.Parse (args[0]) : 1;
		GameObject intro = new GameObject ("intro");
		intro.AddComponent<Animation> ().clip = new AnimationClip (3);
		intro.AddComponent<checkEndOfAnim> ();
		while (Application.loadedLevelName != "fxtest")
			Host.Frame (frameTime);
		Console.WriteLine ("Level loaded: " + Application.loadedLevelName);

		// The "fxtest" level.
		GameObject ground = new GameObject ("ground");
		ground.transform.position = new Vector3 (1000, -1, 1000);
		ground.AddComponent<BoxCollider> ().size = new Vector3 (2000, 2, 2000);
		GameMaster master = new GameObject ("Game Master") { tag = "Game Master" }.AddComponent<GameMaster> ();
		master.twigSnaps = Clips ("twigSnap");
		master.canKicks = Clips ("canKick");
		master.breathing = Clips ("breathing");
		master.subtitle = new GUISkin ();
		master.rift = new GameObject ("rift building");
		master.noRift = new GameObject ("non-rift building");
		Player player = new GameObject ("Player") { tag = "Player" }.AddComponent<Player> ();
		player.transform.position = new Vector3 (1021, 0.5f, 815);
		new GameObject ("LeftEyeCamera").AddComponent<LeftEyeCamera> ();
		new GameObject ("RightEyeCamera").AddComponent<RightEyeCamera> ();
		Light light = new GameObject ("light").AddComponent<Light> ();
		light.gameObject.AddComponent<brightnessAdjust> ();
		InnerChild child = new GameObject ("Child").AddComponent<InnerChild> ();
		child.gameObject.AddComponent<AudioSource> ();
		child.stage9Outro = new AudioClip ("stage9Outro", 6);
		child.stage10Intro = new AudioClip ("stage10Intro", 5);
		GameObject entity = new GameObject ("Entity");
		entity.AddComponent<Entity> ();
		entity.AddComponent<NavMeshAgent> ();
		entity.AddComponent<AudioSource> ();
		Host.scene.Remove (entity); // A prefab, not part of the live scene.
		new GameObject ("EntitySpawner").AddComponent<EntitySpawner> ().entityTemplate = entity;

		// A scripted play: Up for three frames, a walk to the teddy bear, then both eyes closed for a second.
		string subtitle = null;
		for (int frame = 0; frame < 360; frame++) {
			float time = frame * frameTime;
			if (frame == 0)
				Input.held.Add (KeyCode.UpArrow);
			if (frame == 3) {
				Input.held.Clear ();
				Console.WriteLine ("Light intensity after Up: " + light.intensity);
			}
			if (Vector3.Distance (player.transform.position, teddyBear) > 30)
				player.transform.position = player.transform.position + new Vector3 (0, 0, 3 * frameTime);
			float trigger = time >= 31 && time < 32 ? 1 : 0;
			OVR_GamepadController_SetAxis ((int)LeftEyeCamera.Axis.LeftTrigger, trigger);
			OVR_GamepadController_SetAxis ((int)RightEyeCamera.Axis.RightTrigger, trigger);
			Host.Frame (frameTime);
			if (frame == 0)
				Console.WriteLine ("Buildings standing: " + string.Join (", ", new[] { master.rift, master.noRift }.Where (Host.scene.Contains).Select (b => b.name)));
			Drawing label = GUI.drawn.Find (d => d.text != null);
			if (label != null && label.text != subtitle)
				Console.WriteLine ("[subtitle] " + (subtitle = label.text));
		}
		Console.WriteLine ("Entities: " + Host.scene.Count (o => o.name == "Entity(Clone)"));
		Console.WriteLine ("Player's sanity: " + player.sanity);
	}

	private static AudioClip[] Clips (string name) {
		return new[] { new AudioClip (name + "1", 1), new AudioClip (name + "2", 1) };
	}
}
