using UnityEngine;

public class GameMaster : MonoBehaviour {

	public AudioClip[] twigSnaps; // Collection of twig snaps.
	public AudioClip[] canKicks; // Collection of can kicking sounds (unused anywhere but initialized just in case).
	public AudioClip[] breathing; // Collection of breathing sounds. (Audio for breathing plays only in entity scripts).

	public GameObject player;
	public GameObject noRift, rift; // Building variations.

	public GUISkin subtitle;

	private bool drawSub;
	private float timeLeftForSub;
	private string sub = string.Empty;

	// Use this for initialization
	void Start () 
	{
		// buttonType 1 keeps the non-Rift building and 2 keeps the Rift one. Any other value keeps
		// both.
		if (GameObject.FindGameObjectWithTag ("typeManager").GetComponent<gameTypeCheck> ().buttonType == 1) 
		{
			Debug.Log ("no rift");
			Destroy (rift);
		}
		if (GameObject.FindGameObjectWithTag ("typeManager").GetComponent<gameTypeCheck> ().buttonType == 2) 
		{
			Debug.Log ("with rift");
			Destroy (noRift);
		}

		player = GameObject.FindGameObjectWithTag ("Player");
	}
	
	// Update is called once per frame
	void Update () 
	{
		timeLeftForSub -= Time.deltaTime;

		if (timeLeftForSub <= 0)
			drawSub = false;
		else
			drawSub = true;

	}

	void OnGUI()
	{
		if (drawSub) 
		{
			// The label fills the bottom quarter of the screen. With int division a height of 1080
			// puts it at 810, 270 tall.
			GUI.Label (new Rect(0, (Screen.height/8)*6, Screen.width, (Screen.height/8)*2), sub, subtitle.label);
		}
	}

	public void ShowSubtitle(string s)
	{
		drawSub = true;
		sub = s;
		// Each character shows for 0.1 s, so a 30-character line lasts 3 s. A later call replaces
		// both the text and the timer.
		timeLeftForSub = s.Length * 0.1f;
	}
}
