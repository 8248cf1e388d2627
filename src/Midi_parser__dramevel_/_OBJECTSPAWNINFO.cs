/*
 * A serializable value type that holds one position vector.
 */
using UnityEngine;

[System.Serializable]
public struct _OBJECTSPAWNINFO
{
	public Vector3 position;
}
