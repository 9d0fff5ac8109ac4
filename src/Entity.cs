using UnityEngine;

public class Entity : MonoBehaviour {

	private NavMeshAgent nav;
	private AudioSource audioS;
	private GameMaster gameMaster;
	
	private float timeLeftTwigs = 10f, timeLeftBreathing = 15f;

	// Use this for initialization
	void Start () 
	{
		// Random.Range with int arguments excludes the maximum, so the twig delay is a whole 8 to
		// 19 seconds and breathing 12 to 29.
		timeLeftTwigs = Random.Range (8, 20);
		timeLeftBreathing = Random.Range (12, 30);

		nav = this.gameObject.GetComponent<NavMeshAgent> ();
		audioS = this.gameObject.GetComponent<AudioSource> ();
		gameMaster = GameObject.FindGameObjectWithTag ("Game Master").GetComponent<GameMaster> ();	// Find the game master object.
	}

	void Update()
	{
		// Exceptions here are swallowed, so a missing agent or player does not stop the sound
		// timers below.
		try
		{
			if (!nav.hasPath)
				nav.SetDestination (gameMaster.player.transform.position); // If the agent has no path, follow the player.
		}
		catch
		{
		}

		timeLeftTwigs -= Time.deltaTime;
		timeLeftBreathing -= Time.deltaTime;

		// Both sounds share one AudioSource, so a new clip cuts off whichever one is still
		// playing.
		if (timeLeftTwigs <= 0) 
		{
			audioS.clip = gameMaster.twigSnaps[Random.Range(0,gameMaster.twigSnaps.Length)]; // Play a twig snap sound ever few seconds.
			audioS.Play();
			timeLeftTwigs = Random.Range (8, 20);
		}

		if (timeLeftBreathing <= 0) 
		{
			audioS.clip = gameMaster.breathing[Random.Range(0,gameMaster.breathing.Length)]; // Play breathing only for audio means, which doesn't actually play a big role in the game.
			audioS.Play ();
			timeLeftBreathing = Random.Range(12,30);
		}
	}
}
