using UnityEngine;

public class Player : MonoBehaviour {

	public bool leftOpen, rightOpen, blinking; // Read by the child, who punishes the wrong one.

	public int sanity = 100; // Lowered each time the child punishes the player.

	// Update is called once per frame
	void Update () 
	{
		// The lids of each eye camera meet at a trigger of 0.5, which closes that eye.
		leftOpen = LeftEyeCamera.GPC_GetAxis ((int)LeftEyeCamera.Axis.LeftTrigger) < 0.5f;
		rightOpen = RightEyeCamera.GPC_GetAxis ((int)RightEyeCamera.Axis.RightTrigger) < 0.5f;
		blinking = !leftOpen && !rightOpen;
	}

	public void DampenSanity(int amount)
	{
		sanity -= amount;
	}
}
