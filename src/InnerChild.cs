using UnityEngine;

public class InnerChild : MonoBehaviour {

	private GameMaster master;
	private GameObject player;

	/// <summary>
	/// GoalMet increments before switching, so the first goal reached moves to stage 10. Later
	/// stages leave currentTarget unchanged.
	/// </summary>
	private int stage = 9; // Child starts on stage nine.

	private bool canPlayerBlink = true;
	private bool canPlayerOpenEyes = true;

	private Vector3 currentTarget = new Vector3 (0, 0, 0); // Target will get updated with Stage9Targe first.


	// Targets for the given stages.
	private Vector3 stage9Target = new Vector3 (1021, 0.5f, 915);
	private Vector3 stage10Target = new Vector3 (819, 35, 1345);

	private AudioSource audioS;
	// Talking code for clips.
	public AudioClip[] noBlink;
	public AudioClip[] canBlink;
	public AudioClip[] noOpen;
	public AudioClip[] canOpen;

	public AudioClip stage9Intro; // Beginning of stage 9 speech.
	public AudioClip stage9Outro; // Ending of stage 9 speech.

	public AudioClip[] stage9Clips; // Specific clips for stage 9.

	public AudioClip stage10Intro; // See Stage9Intro.
	public AudioClip stage10Outro; // See Stage9Outro.

	public AudioClip[] stage10Clips; // See Stage9Clips

	public float timeForNoBlink;
	private float timeForOpenEyes;

	private float gracePeriod = 4f; // A grace period for small mistakes. Child can say "STOP THAT" and still give a break.
	private float playersLastDistance; // Used for comparing the player's last distance to the intended target.
	// Use this for initialization
	void Start () 
	{
		master = GameObject.FindGameObjectWithTag ("Game Master").GetComponent<GameMaster>();
		player = GameObject.FindGameObjectWithTag ("Player");
		audioS = this.gameObject.GetComponent<AudioSource> ();
		master.ShowSubtitle ("Now I want the tedy bear, go find the teddy bear.");
		currentTarget = stage9Target;
		// The first events come 30 to 119 whole seconds in, since the int maximum is excluded.
		timeForNoBlink = Random.Range (30, 120);
		timeForOpenEyes = Random.Range (30, 120);

		// This is the baseline that the 20-unit checks in Update compare against.
		playersLastDistance = Vector3.Distance (player.transform.position, currentTarget);
	}
	
	// Update is called once per frame
	void Update () 
	{
		timeForNoBlink -= Time.deltaTime;
		timeForOpenEyes -= Time.deltaTime;
		gracePeriod -= Time.deltaTime;

		// The reference only resets after a 20-unit change. From 100 the warning fires past 120
		// and the praise below 80, and each retreat of 20 costs 10 sanity.
		if (playersLastDistance + 20 < Vector3.Distance(player.transform.position, currentTarget)) 
		{
			Debug.Log ("Player is moving away from target!");
			master.ShowSubtitle ("Turn around!");
			player.GetComponent<Player>().DampenSanity(10); // Slowly decay sanity as the child nudges player along.
			playersLastDistance = Vector3.Distance (player.transform.position, currentTarget);
		} 
		else if (playersLastDistance - 20 > Vector3.Distance(player.transform.position, currentTarget)) 
		{
			Debug.Log ("Player is getting closer!");
			master.ShowSubtitle ("That's it. Forwards.");
			playersLastDistance = Vector3.Distance (player.transform.position, currentTarget);
		}

		// Each expiry toggles the flag, so one expiry starts the event and the next, 20 to 39
		// seconds later, ends it. While the other event is on, the expiry only postpones.
		if (timeForNoBlink <= 0) // If it's time for a "Watchers" event (no blinking)..
		{
			if (!canPlayerOpenEyes) // Set a few seconds later if another event is happening at the same time.
			{
				timeForNoBlink = Random.Range(20,40);
			}
			else if (canPlayerBlink) // If player can blink, start no blink event.
			{
				Debug.Log ("DON'T BLINK!"); 
				master.ShowSubtitle("No blinking.. They'll get you.");
				canPlayerBlink = false;
			}
			else // Else player can blink again.
			{
				Debug.Log ("YOU CAN BLINK!");
				master.ShowSubtitle("Annnnd blink.");
				canPlayerBlink = true;
			}
			timeForNoBlink = Random.Range (20,40);
		}

		if (timeForOpenEyes <= 0) // Same concept as the no blink event.
		{
			if (!canPlayerBlink) 
			{
				timeForOpenEyes = Random.Range(20,40);
			}
			else if (canPlayerOpenEyes) 
			{
				Debug.Log ("DON'T OPEN YOUR EYES!");
				master.ShowSubtitle ("Can you get there with your eyes closed..?");
				canPlayerOpenEyes = false;
			}
			else 
			{
				master.ShowSubtitle ("You can open your eyes now..");
				Debug.Log ("YOU CAN OPEN YOUR EYES!");
				canPlayerOpenEyes = true;
			}
			timeForOpenEyes = Random.Range (20,40);
		}

		// Each punishment is followed by a grace period of 2 seconds with none.
		if (!canPlayerBlink && player.GetComponent<Player> ().blinking && gracePeriod <= 0) // Player cannot blink but pressed the blink button.
		{
			player.GetComponent<Player>().DampenSanity(10); // Punish the player for doing so.
			gracePeriod = 2; // Allow some time to recover or react.
		}

		if (!canPlayerOpenEyes) // Player cannot open eyes..
		{
			// Either eye being open counts.
			if ((player.GetComponent<Player>().leftOpen || player.GetComponent<Player>().rightOpen) && gracePeriod <= 0) // But if the player opens an eye while it's closed..
			{
				gracePeriod = 2; // Allow some time to recover or react.
				player.GetComponent<Player>().DampenSanity(10); // Punish the player
			}
		}

		// Reaching within 40 units of stage 9's target advances to stage 10, the last.
		if (stage < 10 && Vector3.Distance (master.player.transform.position, currentTarget) <= 40)
		{
			this.GoalMet (); // If the player is close enough to the target. Arbitrarily chosen number to stop the player's screen from constantly siding to the point during the fade out.

		}
	}

	public void GoalMet() // Actually delivers goal information and speech.
	{
		stage++; // Next stage.

		switch(stage)
		{
		// Missing clips are logged instead of played.
		case 10: // Child speech.
			if (stage9Outro != null)
			{
				audioS.PlayOneShot(stage9Outro); // A one-shot, so the intro's clip below doesn't cut it off.

				if (stage10Intro != null)
				{
					audioS.clip = stage10Intro;
					audioS.PlayScheduled(AudioSettings.dspTime + stage9Outro.length);
				}
				else
					Debug.Log("Stage 10 Intro Would Play Here.");

			}
			else
				Debug.Log("Stage 9 Outro Would Play Here.");

			currentTarget = stage10Target;
			break;
		}
		// Each call replaces the subtitle text and timer, so only the second line is displayed.
		master.ShowSubtitle ("Yes! You found him!");
		master.ShowSubtitle ("Now go to [WHATEVER WE CALL THE BUILDING]. I have a surprise for you.");
		// Rebasing on the new target keeps the sudden jump in distance from triggering "Turn
		// around!" at once.
		playersLastDistance = Vector3.Distance(player.transform.position, currentTarget);
	}
}
