using UnityEngine;

public class gameTypeCheck : MonoBehaviour {

	public int buttonType;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}

	void Awake () {
		// Keeps this object, and buttonType with it, through level loads.
		DontDestroyOnLoad(this);
	}

}
