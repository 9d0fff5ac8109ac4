using UnityEngine;
using System.Runtime.InteropServices;
/// <summary>
/// Draws black lids over the right half of the screen, driven by the right trigger.
/// </summary>
public class RightEyeCamera : MonoBehaviour {
	
	//Establishing the texture and the variables for the axes and gamepad buttons
	Texture2D textureLid;
	public float screenHeight;

	public float axisRT;
	public bool inverted;

	/// <summary>
	/// Values are the axis indices the plugin expects; 5 is RightTrigger.
	/// </summary>
	public enum Axis { LeftXAxis = 0, LeftYAxis = 1, RightXAxis = 2, RightYAxis = 3, LeftTrigger = 4, RightTrigger = 5};
	[DllImport("OculusPlugin", EntryPoint="OVR_GamepadController_GetAxis")]
	private static extern float OVR_GamepadController_GetAxis(int axis);
	
	public static float GPC_GetAxis (int axis)
	{
		return OVR_GamepadController_GetAxis (axis);
	}

	// Use this for initialization
	void Start () {

		//initializing variables
		textureLid = new Texture2D(1, 1);
		textureLid.SetPixel(0, 0, Color.black);
		// Read once at start, while the lower lids anchor to the live Screen.height.
		screenHeight = Screen.height;
		inverted = false;
	}
	
	// Update is called once per frame
	void Update () {
		axisRT = RightEyeCamera.GPC_GetAxis ((int)Axis.RightTrigger);
	}

	//GUI for the right camera
	void OnGUI (){
		// The black tint makes the lids black whatever the texture holds.
		GUI.color = new Color(0, 0, 0, 1);
		//these two if statements cover the two different scenarios with where the right trigger is inverted or not
		if (inverted == true) {
			// With height 1000: trigger 0 gives lids of 500 and 500 (closed); trigger 0.5 gives 0
			// and 250.
			GUI.DrawTexture (new Rect (Screen.width / 2, 0, Screen.width, (screenHeight / 2)-GPC_GetAxis ((int)Axis.RightTrigger) * screenHeight ), textureLid);
			GUI.DrawTexture (new Rect (Screen.width / 2, 0, Screen.width, (screenHeight / 2)-GPC_GetAxis ((int)Axis.RightTrigger) * (screenHeight / 2)), textureLid);
			GUI.DrawTexture (new Rect (Screen.width / 2, Screen.height, Screen.width, -((screenHeight / 2)-GPC_GetAxis ((int)Axis.RightTrigger) * screenHeight)), textureLid);
			GUI.DrawTexture (new Rect (Screen.width / 2, Screen.height, Screen.width, -((screenHeight / 2)-GPC_GetAxis ((int)Axis.RightTrigger) * (screenHeight / 2))), textureLid);
		}if (inverted == false) {
			GUI.DrawTexture (new Rect (Screen.width / 2, 0, Screen.width, GPC_GetAxis ((int)Axis.RightTrigger) * (screenHeight / 2)), textureLid);
			GUI.DrawTexture (new Rect (Screen.width / 2, 0, Screen.width, GPC_GetAxis ((int)Axis.RightTrigger) * screenHeight), textureLid);
			GUI.DrawTexture (new Rect (Screen.width / 2, Screen.height, Screen.width, -(GPC_GetAxis((int)Axis.RightTrigger) * (screenHeight / 2) ) )  , textureLid);
			GUI.DrawTexture (new Rect (Screen.width / 2, Screen.height, Screen.width, -(GPC_GetAxis((int)Axis.RightTrigger) * screenHeight) )  , textureLid);
		}

	}
}
