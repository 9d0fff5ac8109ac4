/*
 * Each test builds the few objects one script needs on SceneTest's empty scene, runs frames, and
 * checks Host.scene, GUI.drawn or the captured output; GUI.drawn holds only the last frame's
 * drawings.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ScriptTests : SceneTest {
	/// <summary>
	/// Button type 1 keeps only noRift, 2 keeps only rift and 3 keeps both; the other building is
	/// out of Host.scene after one frame.
	/// </summary>
	[Theory]
	[InlineData (1, false, true)]
	[InlineData (2, true, false)]
	[InlineData (3, true, true)]
	public void GameTypeChoosesTheBuilding (int buttonType, bool riftStays, bool noRiftStays) {
		GameMaster master = Master (buttonType);
		master.rift = new GameObject ("rift");
		master.noRift = new GameObject ("noRift");
		Frames (1);
		Assert.Equal (riftStays, Host.scene.Contains (master.rift));
		Assert.Equal (noRiftStays, Host.scene.Contains (master.noRift));
		Assert.Same (GameObject.FindGameObjectWithTag ("Player"), master.player);
	}

	[Fact]
	public void IntroLoadsTheLevelWhenItsAnimationEnds () {
		GameObject typeManager = Add<gameTypeCheck> ("typeManager").gameObject;
		GameObject intro = new GameObject ("intro");
		intro.AddComponent<Animation> ().clip = new AnimationClip (2);
		intro.AddComponent<checkEndOfAnim> ();
		// Three 0.5 s frames bring the 2 s clip to 1.5 s, so it is still playing; two more frames
		// end it and load fxtest, which only the type manager survives.
		Frames (3, 0.5f);
		Assert.Contains (intro, Host.scene);
		Assert.Equal ("test", Application.loadedLevelName);
		Frames (2, 0.5f);
		Assert.Equal ("fxtest", Application.loadedLevelName);
		Assert.Equal (new[] { typeManager }, Host.scene);
	}

	[Fact]
	public void SubtitleShowsInTheBottomQuarterForATenthOfASecondACharacter () {
		GameMaster master = Master ();
		Frames (1);
		// Ten characters at 0.1 s each last 1 s, so the label is drawn at 0.7 s and gone at 1.1 s,
		// across the bottom quarter of a 1000 by 800 screen.
		master.ShowSubtitle ("Ten chars!");
		Frames (7);
		Drawing label = GUI.drawn.Single ();
		Assert.Equal ("Ten chars!", label.text);
		Assert.Equal ((0f, 600f, 1000f, 200f), (label.rect.x, label.rect.y, label.rect.width, label.rect.height));
		Frames (4);
		Assert.Empty (GUI.drawn);
	}

	[Fact]
	public void SpawnerPlacesEntitiesOneAtATimeOnTheGroundNearThePlayer () {
		Random.seed = 1;
		Master ();
		GameObject.FindGameObjectWithTag ("Player").transform.position = new Vector3 (100, 5, 200);
		GameObject ground = new GameObject ("ground");
		ground.transform.position = new Vector3 (0, 4, 0);
		ground.AddComponent<BoxCollider> ().size = new Vector3 (1000, 2, 1000);
		GameObject template = new GameObject ("entity") { tag = "Entity" };
		Host.scene.Remove (template);
		EntitySpawner spawner = Add<EntitySpawner> ();
		spawner.entityTemplate = template;
		// Over 12 s the count rises from 1 to 5, at most one a frame, each entity within 30 of the
		// player at (100, 200) and at y 6, above the ground's top at 5.
		int[] counts = Enumerable.Range (0, 120).Select (i => { Frames (1); return Host.scene.Count (o => o.tag == "Entity"); }).ToArray ();
		Assert.Equal (1, counts[0]);
		Assert.Equal (5, counts.Last ());
		Assert.All (counts.Skip (1).Zip (counts, (now, before) => now - before), step => Assert.InRange (step, 0, 1));
		Assert.All (Host.scene.Where (o => o.tag == "Entity").Select (o => o.transform.position), p => {
			Assert.InRange (p.x, 70, 130);
			Assert.InRange (p.z, 170, 230);
			Assert.Equal (6, p.y);
		});
		// After SpawnEntities (2, 3) no entity comes within 2.9 s, and two more come by 6.9 s.
		spawner.SpawnEntities (2, 3);
		Frames (29);
		Assert.Equal (5, Host.scene.Count (o => o.tag == "Entity"));
		Frames (40);
		Assert.Equal (7, Host.scene.Count (o => o.tag == "Entity"));
	}

	[Fact]
	public void EntityFollowsThePlayerAndMakesNoises () {
		Master ();
		GameObject.FindGameObjectWithTag ("Player").transform.position = new Vector3 (30, 0, 40);
		Entity entity = Add<Entity> ();
		NavMeshAgent agent = entity.gameObject.AddComponent<NavMeshAgent> ();
		entity.gameObject.AddComponent<AudioSource> ();
		Frames (2);
		Assert.True (agent.hasPath);
		// From 50 away (a 30-40-50 triangle), two agent steps of 0.35 leave 49.3, and 30 s covers
		// the rest.
		Assert.InRange (Vector3.Distance (entity.transform.position, new Vector3 (30, 0, 40)), 49.2f, 49.4f);
		Frames (300);
		Assert.Equal (0, Vector3.Distance (entity.transform.position, new Vector3 (30, 0, 40)), 3);
		Assert.Contains ("[sound] Entity: twig", output.ToString ());
		Assert.Contains ("[sound] Entity: breath", output.ToString ());
	}

	[Theory]
	[InlineData (false, false, 120, 240)]
	[InlineData (true, false, 120, 240)]
	[InlineData (false, true, 280, 160)]
	[InlineData (true, true, 280, 160)]
	public void EyelidsCloseWithTheTrigger (bool right, bool inverted, float lid, float innerLid) {
		OVR_GamepadController_SetAxis (right ? 5 : 4, 0.3f);
		MonoBehaviour eye = right ? Add<RightEyeCamera> () : Add<LeftEyeCamera> ();
		Frames (1);
		eye.GetType ().GetField ("inverted").SetValue (eye, inverted);
		Frames (1);
		// Each eye fills its half of the 1000-wide screen in black; a 0.3 trigger brings the lids
		// 120 and 240 in from each edge of 800, or 280 and 160 when inverted.
		Assert.All (GUI.drawn, d => Assert.Equal ((right ? 500 : 0, Color.black), (d.rect.x, d.color)));
		Assert.Equal (new[] { (0f, lid), (0f, innerLid), (800f, -lid), (800f, -innerLid) }.OrderBy (r => r),
			GUI.drawn.Select (d => (d.rect.y, d.rect.height)).OrderBy (r => r), (a, b) => a.Item1 == b.Item1 && System.Math.Abs (a.Item2 - b.Item2) < 0.01f);
	}

	[Fact]
	public void BrightnessFollowsTheArrowKeysUpFirst () {
		Light light = Add<Light> ();
		light.gameObject.AddComponent<brightnessAdjust> ();
		Input.held.Add (KeyCode.UpArrow);
		Frames (2);
		// From 1, two frames of Up give 2; with both keys held Up wins, giving 2.5; Down alone
		// takes it back to 1 in three frames.
		Assert.Equal (2f, light.intensity);
		Input.held.Add (KeyCode.DownArrow);
		Frames (1);
		Assert.Equal (2.5f, light.intensity);
		Input.held.Remove (KeyCode.UpArrow);
		Frames (3);
		Assert.Equal (1f, light.intensity);
	}
}
