using UnityEngine;

//Track mesh settings, handed to the TerrainMeshBuilder in Start
public partial class TrackRacer : MonoBehaviour
{
	/// <summary>
	/// Strips across the track; the tests expect 2 × meshSlices vertices per row.
	/// </summary>
	public int meshSlices;
	public float meshWidth;
	int meshStepSize;
}
