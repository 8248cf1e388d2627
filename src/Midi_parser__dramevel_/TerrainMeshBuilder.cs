/*
 * Turns the path points of meshSource's BezierPath into a flat ribbon mesh when Start runs. Every
 * lengthSegments-th point becomes a row of vertices spread disSize wide, level and square to the
 * direction of travel, and each strip between two rows gets two triangles. The mesh goes into a
 * new MeshFilter, and a new MeshRenderer shows material. meshSource needs a BezierPath by Start,
 * and lengthSegments and slices must be above zero.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

//Builds the track mesh along the BezierPath of meshSource
public class TerrainMeshBuilder : MonoBehaviour
{
	public GameObject meshSource;
	public Texture material;
	public int slices;
	public int lengthSegments;
	public bool debugMesh;
	public float disSize;
	public bool splitTrack;

	void Start()
	{
		List<Vector3> pathPoints = meshSource.GetComponent<BezierPath>().GetPathPoints();
		//split: each strip has both its edges, so that no vertex is shared and each strip can be lit on its own
		int rowSize = splitTrack ? 2 * slices : slices + 1;
		List<Vector3> vertices = new List<Vector3>();
		List<Vector2> uv = new List<Vector2>();
		List<int> triangles = new List<int>();
		for (int point = 0; point < pathPoints.Count; point += lengthSegments)
		{
			int row = point / lengthSegments;
			Vector3 travel = pathPoints[Math.Min(point + 1, pathPoints.Count - 1)] - pathPoints[Math.Max(point - 1, 0)];
			Vector3 across = Vector3.Cross(Vector3.up, travel).normalized;
			for (int v = 0; v < rowSize; v++)
			{
				// When split, (v + 1) / 2 gives each inner edge twice: with slices 3, v = 0..5
				// gives edges 0, 1/3, 1/3, 2/3, 2/3, 1.
				float edge = (float)(splitTrack ? (v + 1) / 2 : v) / slices;
				vertices.Add(pathPoints[point] + across * (disSize * (edge - 0.5f)));
				uv.Add(new Vector2(edge, row));
			}
			for (int strip = 0; row > 0 && strip < slices; strip++)
			{
				// Take the unsplit example with slices 3 (rowSize 4): row 1, strip 0 gives 0, 4, 1
				// and 1, 4, 5.
				int left = (row - 1) * rowSize + (splitTrack ? 2 * strip : strip);
				triangles.AddRange(new int[] { left, left + rowSize, left + 1, left + 1, left + rowSize, left + rowSize + 1 });
			}
		}
		Mesh mesh = new Mesh();
		mesh.vertices = vertices.ToArray();
		mesh.uv = uv.ToArray();
		mesh.triangles = triangles.ToArray();
		gameObject.AddComponent<MeshFilter>().mesh = mesh;
		gameObject.AddComponent<MeshRenderer>().material.mainTexture = material;
		if (debugMesh)
			Debug.Log("Track mesh: " + vertices.Count + " vertices, " + triangles.Count / 3 + " triangles");
	}
}
