/*
 * Checks InnerChild on a small fxtest scene, with the player 100 units south of the bear; the
 * constructor's one frame runs each Start. Tests move the player along z, shut eyes through
 * trigger axes 4 and 5, zero the child's timers to make an event due, and read the first label
 * drawn as the subtitle.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class InnerChildTests : SceneTest {
	/// <summary>
	/// The field is non-public, so it is set by reflection; a rename in InnerChild makes GetField
	/// return null.
	/// </summary>
	private static readonly FieldInfo timeForOpenEyes = typeof (InnerChild).GetField ("timeForOpenEyes", BindingFlags.Instance | BindingFlags.NonPublic);
	private readonly Player player;
	private readonly InnerChild child;

	/// <summary>
	/// The player stands 100 units south of the teddy bear at (1021, 0.5, 915).
	/// </summary>
	public InnerChildTests () {
		Master ();
		player = GameObject.FindGameObjectWithTag ("Player").GetComponent<Player> ();
		player.transform.position = new Vector3 (1021, 0.5f, 815);
		child = Add<InnerChild> ();
		child.gameObject.AddComponent<AudioSource> ();
		Frames (1);
	}

	private void MoveTo (float z) {
		player.transform.position = new Vector3 (1021, 0.5f, z);
		Frames (1);
	}

	[Fact]
	public void GuidanceWarnsOnRetreatAndPraisesProgress () {
		// Going from 815 to 794 raises the distance to the bear from 100 to 121, which brings a
		// warning and 10 sanity lost; 816 is 99 away and earns praise at no cost.
		MoveTo (794);
		Assert.Equal ("Turn around!", Subtitle ());
		Assert.Equal (90, player.sanity);
		MoveTo (816);
		Assert.Equal ("That's it. Forwards.", Subtitle ());
		Assert.Equal (90, player.sanity);
	}

	[Fact]
	public void WatcherEventsPunishTheWrongEyesOnceAGracePeriod () {
		Frames (40); // The first 4 seconds are a grace period.
		child.timeForNoBlink = 0;
		Frames (1);
		Assert.Equal ("No blinking.. They'll get you.", Subtitle ());
		// The left eye alone is not a blink, so sanity holds; shutting the right one too makes a
		// blink, which costs 10, then 10 more over 2 s.
		OVR_GamepadController_SetAxis (4, 1);
		Frames (2);
		Assert.Equal (100, player.sanity);
		OVR_GamepadController_SetAxis (5, 1);
		Frames (2);
		Assert.Equal (90, player.sanity);
		Frames (20);
		Assert.Equal (80, player.sanity);
		child.timeForNoBlink = 0;
		Frames (1);
		int sanity = player.sanity;
		Frames (25);
		Assert.Equal (sanity, player.sanity);

		timeForOpenEyes.SetValue (child, 0f);
		Frames (2);
		Assert.Equal ("Can you get there with your eyes closed..?", Subtitle ());
		Assert.Equal (sanity, player.sanity);
		OVR_GamepadController_SetAxis (5, 0);
		Frames (20);
		Assert.Equal (sanity - 10, player.sanity);
		timeForOpenEyes.SetValue (child, 0f);
		Frames (1);
		sanity = player.sanity;
		Frames (25);
		Assert.Equal (sanity, player.sanity);
	}

	[Fact]
	public void WatcherEventsWaitForEachOther () {
		// A due eyes-closed event waits while the no-blink one runs, and its subtitle shows only
		// later.
		child.timeForNoBlink = 0;
		Frames (1);
		timeForOpenEyes.SetValue (child, 0f);
		Frames (1);
		Assert.Equal ("No blinking.. They'll get you.", Subtitle ());
		child.timeForNoBlink = 0;
		Frames (1);
		timeForOpenEyes.SetValue (child, 0f);
		Frames (1);
		child.timeForNoBlink = 0;
		Frames (1);
		Assert.Equal ("Can you get there with your eyes closed..?", Subtitle ());
	}

	[Theory]
	[InlineData (true)]
	[InlineData (false)]
	public void ReachingTheTeddyBearMovesToStageTen (bool withClips) {
		// The outro's 5 s sets the intro's delay, logged as "(in 5 s)", so the intro never cuts
		// the outro off.
		AudioClip outro = new AudioClip ("stage9Outro", 5), intro = new AudioClip ("stage10Intro", 4);
		if (withClips) {
			child.stage9Outro = outro;
			child.stage10Intro = intro;
		}
		MoveTo (880);
		Assert.Equal ("Now go to [WHATEVER WE CALL THE BUILDING]. I have a surprise for you.", Subtitle ());
		if (withClips) {
			// Carriage returns are dropped so the match holds with Windows line endings.
			Assert.Contains ("[sound] InnerChild: stage9Outro\n[sound] InnerChild: stage10Intro (in 5 s)\n", output.ToString ().Replace ("\r", ""));
			Assert.DoesNotContain ("cut off", output.ToString ());
			Assert.Same (intro, child.gameObject.GetComponent<AudioSource> ().lastPlayed);
		} else
			Assert.Contains ("Stage 9 Outro Would Play Here.", output.ToString ());
		// The new reference is the distance to stage 10's target (819, 35, 1345).
		player.transform.position = player.transform.position + (new Vector3 (819, 35, 1345) - player.transform.position) * 0.05f;
		Frames (1);
		Assert.Equal ("That's it. Forwards.", Subtitle ());
	}
}
