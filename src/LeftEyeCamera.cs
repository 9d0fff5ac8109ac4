/*
 * Draws black lid bars over the left half of the screen, sized by the gamepad left trigger read
 * through the native Oculus plugin. Update stores the axis in axisLT, while OnGUI reads it again
 * for each bar.
 */
using UnityEngine;
using System.Runtime.InteropServices;


public class LeftEyeCamera : MonoBehaviour
{

	public enum Axis
	{
		LeftXAxis = 0,
		LeftYAxis = 1,
		RightXAxis = 2,
		RightYAxis = 3,
		LeftTrigger = 4,
		RightTrigger = 5
	};



	private Texture2D	textureLid;
	
	public float	screenHeight;
	


	/// <summary>
	/// Native entry point in the OculusPlugin library; callers pass an Axis value cast to int.
	/// </summary>
	[DllImport ("OculusPlugin")]
	private static extern float OVR_GamepadController_GetAxis(int axis);

	public static float GPC_GetAxis(int axis)
	{
		return OVR_GamepadController_GetAxis(axis);
	}
	public float axisLT;
	


	public bool inverted;

	

	// Use this for initialization
	void Start()
	{
		// One-pixel lid texture stretched over each bar; OnGUI tints it black through GUI.color.
		textureLid = new Texture2D(1, 1);
		textureLid.SetPixel(0, 0, Color.black);
		// Bar heights use this height captured in Start, while bottom bars anchor at the live
		// Screen.height.
		screenHeight = Screen.height;
	
		inverted = false;
	}

	// Update is called once per frame
	void Update()
	{
		axisLT = GPC_GetAxis((int)Axis.LeftTrigger);
		
	}

	void OnGUI()
	{
		GUI.color = new Color(0f, 0f, 0f, 1f);

		// Bars shrink as the trigger rises: at 0 each pair covers half the height, closing the
		// eye; at 0.5 their heights reach zero.
		if (inverted == true)
		{
			
			GUI.DrawTexture(new Rect(0, 0, Screen.width / 2, (screenHeight / 2) - (GPC_GetAxis((int)Axis.LeftTrigger) * screenHeight)), textureLid, ScaleMode.StretchToFill, false);
			GUI.DrawTexture(new Rect(0, 0, Screen.width / 2, (screenHeight / 2) - (GPC_GetAxis((int)Axis.LeftTrigger) * (screenHeight / 2))), textureLid);
			
			// A negative height draws the rectangle upward from the bottom edge.
			GUI.DrawTexture(new Rect(0, Screen.height, Screen.width / 2, -((screenHeight / 2) - (GPC_GetAxis((int)Axis.LeftTrigger) * screenHeight))), textureLid, ScaleMode.StretchToFill, false);
			GUI.DrawTexture(new Rect(0, Screen.height, Screen.width / 2, -((screenHeight / 2) - (GPC_GetAxis((int)Axis.LeftTrigger) * (screenHeight / 2)))), textureLid);
			
		
		}

		// Bars grow with the trigger: at 0.5 the taller top and bottom bars are each half the
		// height, covering the left half.
		if (inverted == false)
		{
			
			GUI.DrawTexture(new Rect(0, 0, Screen.width / 2, GPC_GetAxis((int)Axis.LeftTrigger) * (screenHeight / 2)), textureLid, ScaleMode.StretchToFill, false);
			GUI.DrawTexture(new Rect(0, 0, Screen.width / 2, GPC_GetAxis((int)Axis.LeftTrigger) * screenHeight), textureLid);

			GUI.DrawTexture(new Rect(0, Screen.height, Screen.width / 2, -((GPC_GetAxis((int)Axis.LeftTrigger) * (screenHeight / 2)))), textureLid, ScaleMode.StretchToFill, false);
			GUI.DrawTexture(new Rect(0, Screen.height, Screen.width / 2, -((GPC_GetAxis((int)Axis.LeftTrigger) * screenHeight))), textureLid);
			

		}
	}

}
