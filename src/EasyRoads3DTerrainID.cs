/*
 * Component that stores a terrain identifier string on a game object.
 */
using UnityEngine;

public class EasyRoads3DTerrainID : MonoBehaviour {
	public string terrainid;
}
