using UnityEngine;

public class checkEndOfAnim : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Also true if no clip has started, so the level can load at once.
		if(!animation.isPlaying){
						Application.LoadLevel("fxtest");
				}
	}
}
