using UnityEngine;
using System;
using System.Collections.Generic;

//A smooth path through the hand-placed points, in the order given: cubic Bezier segments whose handles
//follow the neighbouring points, sampled so that consecutive path points lie about Space apart
public class BezierPath : MonoBehaviour
{
	public float Space = 1;

	/// <summary>
	/// Each segment's length is summed over these straight chords, so it comes out slightly short
	/// of the true curve length.
	/// </summary>
	const int stepsPerSegment = 100;	//fine steps that measure a segment's length

	List<Vector3> controlPoints = new List<Vector3>();

	public void AddPoint(Vector3 point)
	{
		controlPoints.Add(point);
	}

	Vector3 ControlPoint(int index)
	{
		// Clamping makes the end points their own neighbours, so the first and last segments have
		// handles along the segment itself.
		return controlPoints[Math.Clamp(index, 0, controlPoints.Count - 1)];
	}

	Vector3 PointOnSegment(int segment, float t)
	{
		Vector3 start = ControlPoint(segment);
		Vector3 end = ControlPoint(segment + 1);
		// Each handle lies a sixth of the way along the neighbour-to-neighbour line; with only
		// (0,0,0) and (0,0,-20) the start handle is (0,0,-3.33) and the curve stays straight.
		Vector3 startHandle = start + (end - ControlPoint(segment - 1)) * (1f / 6);
		Vector3 endHandle = end - (ControlPoint(segment + 2) - start) * (1f / 6);
		float u = 1 - t;
		return start * (u * u * u) + startHandle * (3 * u * u * t) + endHandle * (3 * u * t * t) + end * (t * t * t);
	}

	//The path points for the mesh builder: each hand-placed point, and between them points spread evenly along the curve
	public List<Vector3> GetPathPoints()
	{
		List<Vector3> pathPoints = new List<Vector3>();
		for (int segment = 0; segment + 1 < controlPoints.Count; segment++)
		{
			Vector3[] fine = new Vector3[stepsPerSegment + 1];
			float[] length = new float[stepsPerSegment + 1];
			for (int step = 0; step <= stepsPerSegment; step++)
			{
				fine[step] = PointOnSegment(segment, (float)step / stepsPerSegment);
				if (step > 0)
					length[step] = length[step - 1] + Vector3.Distance(fine[step - 1], fine[step]);
			}
			// At least one sample, so a segment shorter than half Space still adds its start
			// point; a segment 20 long with Space 2 gets 10 samples, 2 apart.
			int samples = Math.Max(1, (int)Math.Round(length[stepsPerSegment] / Space));
			int s = 0;
			for (int sample = 0; sample < samples; sample++)
			{
				float wanted = length[stepsPerSegment] * sample / samples;
				// wanted only grows and stays below the segment length, so s moves forward and
				// never passes the last step.
				while (length[s + 1] < wanted)
					s++;
				pathPoints.Add(fine[s] + (fine[s + 1] - fine[s]) * ((wanted - length[s]) / (length[s + 1] - length[s])));
			}
		}
		// Segments stop short of their end point, so the last hand-placed point is added once
		// here; no points give an empty list.
		if (controlPoints.Count > 0)
			pathPoints.Add(controlPoints[controlPoints.Count - 1]);
		return pathPoints;
	}
}
