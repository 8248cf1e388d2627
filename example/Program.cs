// The start: does the host's part for a race level. It builds what the game scene holds,
// lets the engine stand-in send Awake, Start and a few frames, and prints what the level holds.
using System;
using System.IO;
using UnityEngine;

public class Program
{
	/// <summary>
	/// Every object is created before Engine.Load, so all their components get Awake there, before
	/// any Start. The first Frame then sends Start once to each component, and every Frame sends
	/// Update to all of them.
	/// </summary>
	public static TrackRacer BuildLevel(TrackRacer.DIFFICULTY difficulty, string midiText)
	{
		// Empties the scene and the started set, so GameObject.Find, here and in Main, cannot
		// return an object left from a level built earlier in the same run.
		Engine.Clear();
		GameObject path = new GameObject("Path");
		new GameObject("TrackBase_Tunnel");
		new GameObject("SkyDome");
		// Main and the tests look this object up by the name LaserBlastJet, so the name must stay
		// exactly as written.
		new GameObject("LaserBlastJet").AddComponent<AnimatedBounce>();
		TrackRacer trackRacer = new GameObject("TrackRacer").AddComponent<TrackRacer>();
		trackRacer.difficultySetting = difficulty;
		trackRacer.path = path;
		trackRacer.midiData = new TextAsset(midiText);
		trackRacer.TrackTexture = new Texture();
		trackRacer.meshSlices = 7;
		trackRacer.meshWidth = 12;
		Engine.Load();
		for (int frame = 0; frame < 3; frame++)
			Engine.Frame();
		return trackRacer;
	}

	public static int Main(string[] args)
	{
		// Enum.IsDefined with a string matches exact, case-sensitive member names, so "easy" or
		// "1" gets the usage line and exit code 1.
		if (args.Length < 1 || !Enum.IsDefined(typeof(TrackRacer.DIFFICULTY), args[0]))
		{
			Console.WriteLine("usage: dotnet run --project example -- <Easy|Medium|Hard|Hard7> [MIDI text file]");
			return 1;
		}
		string midiFile = args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "track.txt");
		TrackRacer trackRacer = BuildLevel(Enum.Parse<TrackRacer.DIFFICULTY>(args[0]), File.ReadAllText(midiFile));
		Mesh mesh = trackRacer.GetComponent<MeshFilter>().mesh;
		Console.WriteLine("difficulty: " + trackRacer.difficultySetting);
		Console.WriteLine("track width: " + trackRacer.trackWidth.ToString("0.###"));
		Console.WriteLine("power increment: " + trackRacer.powerIncrement);
		Console.WriteLine("line-of-sight mask: " + (int)trackRacer.lineOfSightMask);
		Console.WriteLine("screen orientation: " + Screen.orientation);
		Console.WriteLine("sleep timeout: " + Screen.sleepTimeout);
		Console.WriteLine("path points: " + trackRacer.path.GetComponent<BezierPath>().GetPathPoints().Count);
		// Each triangle takes three indices, so 90 indices count as 30 triangles.
		Console.WriteLine("track mesh: " + mesh.vertices.Length + " vertices, " + mesh.triangles.Length / 3 + " triangles");
		GameObject ship = GameObject.Find("LaserBlastJet");
		Console.WriteLine("ship height: " + ship.transform.position.y);
		Console.WriteLine("bounce initialPosW: " + ship.GetComponent<AnimatedBounce>().initialPosW);
		return 0;
	}
}
