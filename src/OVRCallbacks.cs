using UnityEngine;

// OVRCallback containers as described in:
// http://msdn.microsoft.com/en-us/library/system.action.aspx
public delegate void OVRCallback();
/// <summary>
/// Overloads carry one to three typed arguments, matching System.Action's shapes.
/// </summary>
public delegate void OVRCallback<T>(T arg1);
public delegate void OVRCallback<T, U>(T arg1, U arg2);
public delegate void OVRCallback<T, U, V>(T arg1, U arg2, V arg3);
