/*
 * Builds levels through Program.BuildLevel, or a bare path and mesh builder through Engine
 * directly. It checks the settings per difficulty, the usage exit, the orientation setting, the
 * spacing of path points and the mesh's vertex and triangle counts. Every test shares the static
 * Engine scene, Screen and PlayerPrefs, so each one builds from a cleared scene and resets the
 * static values it asserts on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class RaceLevelTests
{
	const string midiText = "0.0 60\n";

	[Theory]
	[InlineData(TrackRacer.DIFFICULTY.Easy, 12f, 0.20f, 1 << 31)]
	[InlineData(TrackRacer.DIFFICULTY.Medium, 12f, 0.18f, 1 << 31)]
	[InlineData(TrackRacer.DIFFICULTY.Hard, 12f, 0.16f, 1 << 31)]
	[InlineData(TrackRacer.DIFFICULTY.Hard7, 13.2f, 0.14f, 1 << 15)]
	public void EachDifficultyHasItsOwnSettings(TrackRacer.DIFFICULTY difficulty, float trackWidth, float powerIncrement, int mask)
	{
		TrackRacer trackRacer = Program.BuildLevel(difficulty, midiText);
		Assert.Equal(trackWidth, trackRacer.trackWidth, 0.0001f);
		Assert.Equal(powerIncrement, trackRacer.powerIncrement);
		Assert.Equal(mask, (int)trackRacer.lineOfSightMask);
	}

	[Fact]
	public void UnknownDifficultyPrintsUsage()
	{
		StringWriter output = new StringWriter();
		// Main's usage line then goes to this writer, where the assert can read it back.
		Console.SetOut(output);
		Assert.Equal(1, Program.Main(new string[] { "Expert" }));
		Assert.StartsWith("usage:", output.ToString());
	}

	[Fact]
	public void LockOrientationSettingTurnsScreenToPortrait()
	{
		// Screen is static, so the orientation is reset first; an earlier test may have left it at
		// Portrait.
		Screen.orientation = ScreenOrientation.Unknown;
		PlayerPrefs.SetInt(GlobalGameController.SETTINGS_LOCKORIENTATION_KEYSTRING, 0);
		Program.BuildLevel(TrackRacer.DIFFICULTY.Medium, midiText);
		Assert.Equal(ScreenOrientation.Unknown, Screen.orientation);
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);

		PlayerPrefs.SetInt(GlobalGameController.SETTINGS_LOCKORIENTATION_KEYSTRING, 1);
		Program.BuildLevel(TrackRacer.DIFFICULTY.Medium, midiText);
		Assert.Equal(ScreenOrientation.Portrait, Screen.orientation);
	}

	[Fact]
	public void PathRunsThroughHandPlacedPointsAboutSpaceApart()
	{
		BezierPath path = Program.BuildLevel(TrackRacer.DIFFICULTY.Medium, midiText).path.GetComponent<BezierPath>();
		List<Vector3> points = path.GetPathPoints();
		// Exact equality holds: GetPathPoints takes each segment's first sample at t = 0, which is
		// the hand-placed point itself, and it appends the last hand-placed point unchanged.
		Assert.Equal(0, Vector3.Distance(new Vector3(0, 2, 200), points[0]));
		Assert.Contains(points, point => Vector3.Distance(new Vector3(-10.5f, 4, -1900), point) == 0);
		Assert.Equal(0, Vector3.Distance(new Vector3(9.5f, 4, -2900), points[points.Count - 1]));
		for (int i = 1; i < points.Count; i++)
			Assert.InRange(Vector3.Distance(points[i - 1], points[i]), path.Space * 0.9f, path.Space * 1.1f);
	}

	[Fact]
	public void RaceLevelHoldsSplitTrackMeshAndRaisedShip()
	{
		TrackRacer trackRacer = Program.BuildLevel(TrackRacer.DIFFICULTY.Hard7, midiText);
		// The mesh builder takes points 0, 2, 4, and so on, so 7 path points give rows at 0, 2, 4
		// and 6, which is 4 = (7 + 1) / 2.
		int rows = (trackRacer.path.GetComponent<BezierPath>().GetPathPoints().Count + 1) / 2;
		Mesh mesh = trackRacer.GetComponent<MeshFilter>().mesh;
		// A split track gives each row 2 * slices vertices, since inner edges are not shared.
		Assert.Equal(rows * 2 * trackRacer.meshSlices, mesh.vertices.Length);
		Assert.Equal((rows - 1) * trackRacer.meshSlices * 2 * 3, mesh.triangles.Length);
		// Vertices 0 and 2 * slices - 1 are the two outer edges of the first row, so the distance
		// between them is the full track width.
		Assert.Equal(trackRacer.meshWidth, Vector3.Distance(mesh.vertices[0], mesh.vertices[2 * trackRacer.meshSlices - 1]), 0.001f);

		GameObject ship = GameObject.Find("LaserBlastJet");
		Assert.Equal(trackRacer.shipHeight, ship.transform.position.y);
		Assert.Equal(trackRacer.shipHeight, ship.GetComponent<AnimatedBounce>().initialPosW);
	}

	[Fact]
	public void UnsplitTrackSharesVerticesBetweenStrips()
	{
		Engine.Clear();
		GameObject source = new GameObject("Path");
		BezierPath path = source.AddComponent<BezierPath>();
		path.Space = 2;
		path.AddPoint(new Vector3(0, 0, 0));
		path.AddPoint(new Vector3(0, 0, -20));
		TerrainMeshBuilder meshBuilder = new GameObject("Track").AddComponent<TerrainMeshBuilder>();
		meshBuilder.meshSource = source;
		meshBuilder.slices = 3;
		meshBuilder.lengthSegments = 2;
		meshBuilder.disSize = 12;
		Engine.Load();
		Engine.Frame();
		Mesh mesh = meshBuilder.GetComponent<MeshFilter>().mesh;
		// With a straight path 20 long and Space 2, there are 10 samples plus the end point, 11
		// points in all. Every second point gives 6 rows of slices + 1 = 4 vertices each.
		Assert.Equal(6 * 4, mesh.vertices.Length);
		// 5 row gaps, times 3 strips, times 2 triangles, times 3 indices.
		Assert.Equal(5 * 3 * 2 * 3, mesh.triangles.Length);
		// Vertices 1 and 5 also serve the next strip, which is what distinguishes an unsplit
		// track.
		Assert.Equal(new int[] { 0, 4, 1, 1, 4, 5 }, mesh.triangles[0..6]);
	}
}
