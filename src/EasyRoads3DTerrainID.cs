/*
 * Stores a terrain identifier string on a game object, with no behaviour of its own.
 */
using UnityEngine;

public class EasyRoads3DTerrainID : MonoBehaviour
{
	public string terrainid;
}
