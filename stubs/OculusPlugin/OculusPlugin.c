/* Stand-in for the headset's native gamepad plugin: each axis holds the value last set for it. */
#define AXES 6

static float axes[AXES];

float OVR_GamepadController_GetAxis(int axis)
{
	return axis >= 0 && axis < AXES ? axes[axis] : 0;
}

/* The stand-in's hand on the pad: a run or a test holds a trigger down through this. */
void OVR_GamepadController_SetAxis(int axis, float value)
{
	if (axis >= 0 && axis < AXES)
		axes[axis] = value;
}
