using UnityEngine;

public class brightnessAdjust : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Steps 0.5 each frame the key is held, so speed follows frame rate; Up wins over Down.
		if(Input.GetKey(KeyCode.UpArrow)){
						light.intensity += 0.5f;

				}
		else if(Input.GetKey(KeyCode.DownArrow)){
			light.intensity -= 0.5f;
		}
	}
}
