/*
 * Sets up a track-racing level. Awake caches the transform, allocates the powerup table,
 * track-piece list and 16-entry key map, and opens a reader over the MIDI text asset. Start then
 * fills the key map and applies per-difficulty lane layout, width, mask and power step. It lays
 * down a hand-placed Bézier path and hands it to a terrain mesh builder, cleans the environment to
 * the track width, attaches a tunnel controller and lifts the ship it finds by name. Spawn helpers
 * place geometry and particle objects across seven lane positions derived from the track width.
 */
using UnityEngine;
using System.IO;
using System;
using System.Collections.Generic;

/// <summary>
/// Pairs a key number with the time at which it occurs; EventList and the next-event fields of each
/// category hold these.
/// </summary>
[System.Serializable]
public struct _EVENT
{
	public float EventTime;
	public int EventKey;
}

public partial class TrackRacer : MonoBehaviour
{
	/// <summary>
	/// END comes after the real modes, so its integer value, 6, equals their count; the field
	/// default below is SLIDE.
	/// </summary>
	enum TOUCH_STEERING //TRACK_VERSUS_JOYSTICK
	{
		OFF,
		BUTTON,
		SLIDE,
		TAP_ABSOLUTE,
		TAP_RELATIVE,
		TAP_FIXED,
		END,
	}
	
	/// <summary>
	/// ON is the zero value, so default(TILT_STEERING) means ON; the field below is therefore set
	/// to OFF explicitly.
	/// </summary>
	enum TILT_STEERING
	{
		ON,
		OFF,
		END,
	}
	
	enum CAMERA_FOLLOW	//A little bit of legacy code, not really used right now
	{
		SHIP,
		TRACK,
		END,
	}
	
	enum CUREFFECT 
	{
		NONE,
		TRACKFLASH,
	}
	
	/// <summary>
	/// As with tilt, ON is the zero value and the field below is set to OFF explicitly.
	/// </summary>
	enum DRIFTING_TYPE
	{
		ON,
		OFF,
		END,
	}
	
	/// <summary>
	/// Start switches on this value to pick the lane builder, track width, line-of-sight mask and
	/// power increment; Hard7 is the only seven-lane layout.
	/// </summary>
	public enum DIFFICULTY
	{
		Easy,
		Medium,
		Hard,
		Hard7,
	}
	
	public DIFFICULTY difficultySetting = DIFFICULTY.Medium;
	
	/// <summary>
	/// InitializeBezierPath adds a BezierPath component to this object, and Start then passes the
	/// object to the mesh builder as its source.
	/// </summary>
	public GameObject path;
	/// <summary>
	/// Awake reads this asset's text into a StringReader, so it must be assigned in the inspector
	/// or Awake throws.
	/// </summary>
	public TextAsset midiData;
	public GameObject environmentParticles;
	public bool debugMesh;
	public bool isAI;
	/// <summary>
	/// Every difficulty case in Start sets this to true, so the inspector value is overwritten
	/// whenever Start runs.
	/// </summary>
	public bool splitTrackIntoStrips;
	public bool noLose;
	public bool displayEvents;
	public TextMesh TextPrefab;
	
	public GameObject FanfareCheveron;
	public GameObject FanfareParticles;
	public GameObject FanfareParticles5X;
	
	public GameObject StarField;
	public GameObject TrackPiece;
	public GameObject JumpRamp;
	public GameObject FinishLine;
	public GameObject OrbitObject;
	public GameObject JumpRing;
	public GameObject JumpRingParticles;
	public GameObject SpinParticles;
	public GameObject TrackRing;
	
	public GameObject flythroughController;
	
	public MultiplierEffect FXController;
	
	public Texture TrackTexture;
	public TextAsset trackColorFile;
	
	public float offset;
	/// <summary>
	/// SpawnGeometry and SpawnParticle use the integer part of this value as the z coordinate of
	/// what they place.
	/// </summary>
	public float moveSpeed;
	public float musicBPM;
	
	public float initialEventPadding;				//padding for all initial event spawns, in SECONDS.
	public float initialEventPaddingOffsetGeometry;	//additional padding for geometry events, in SECONDS.
	public float initialEventPaddingOffsetParticles;//additional padding for particles event, in SECONDS.
	public float initialEventPaddingOffsetBillboard;//additional padding for particles event, in SECONDS.
	
	/// <summary>
	/// Start adds this to the ship's y position; SpawnGeometry uses its integer part as the spawn
	/// height.
	/// </summary>
	public float shipHeight = 0.75f;
	public float powerupHeight = 1.25f;
	
	/// <summary>
	/// Static, so the value is shared by every TrackRacer instance.
	/// </summary>
	public static int powerupNumPerMultiplier = 20;	//Used to be 10
	
	/// <summary>
	/// Hard7 multiplies the 12-unit base width by this, giving 12 × 1.1 = 13.2.
	/// </summary>
	private const float widthMultiplier7lanes = 1.1f;
	
    /// <summary>
    /// Awake overwrites both ends of the range: startpoint becomes 1 and endpoint 1 + 36 = 37.
    /// </summary>
    public int startpoint; 
    public int endpoint; 
	
	/// <summary>
	/// Set by Start for each difficulty (12, or 13.2 for Hard7) and then used for the lane-position
	/// formula and the environment cleanup.
	/// </summary>
	public float trackWidth;
	
	/// <summary>
	/// Start lowers this step as difficulty rises: 0.20 for Easy, 0.18 for Medium, 0.16 for Hard
	/// and 0.14 for Hard7.
	/// </summary>
	public float powerIncrement;
	
	/// <summary>
	/// The default selects layer 15; Easy, Medium and Hard switch to layer 31, and only Hard7 keeps
	/// layer 15.
	/// </summary>
	public LayerMask lineOfSightMask = (1<<15); 
	
	public AudioSource[] musicTracks;
	
	public AudioClip[] soundEffects;
	
	public GameObject[] powerUps;
	public GameObject[] powerUpParticles;
	
	public AudioClip maxSpeedClip;
	public AudioClip powerUpClip;
	public AudioClip spaceAmbience;
	public AudioClip chimeClip;
	
	public GUIText startText;
	public GUIText startTextShadow;
	
	//===============================
	// PRIVATE MEMBERS
	//===============================
	
	private const float TIME_PLAY_ONESHOT = 2f;	//Play the fanfare after Slide 6
	/// <summary>
	/// These timeline points never decrease (2, 3, 4, 6, 6, 6, 8), so the ready text, sphere
	/// spawning and final camera lerp all fall at the same mark, before control is handed over.
	/// </summary>
	private const float TIME_DISPLAY_ARTISTSONG_END = 3f;	//SongName/ArtistName end
	private const float TIME_DISPLAY_READY_START = 4f;	//Display "Ready? GO!"
	private const float TIME_DISPLAY_READY_END = 6f;	//Display "Ready? GO!" end
	private const float TIME_START_SPAWNING_SPHERES = 6f;	//Start spawning the spheres
	private const float TIME_CAMERA_FINAL_LERP = 6f;	//We've gotten initial situation setup, now go to original camera position
	private const float TIME_PLAYER_GETS_CONTROL = 8f;	//Player gets driver control
	
	/// <summary>
	/// Created in Awake over the text of midiData.
	/// </summary>
	StringReader reader;

	//MIDI File
	public bool gameLoaded;			//has the midi been parsed
	/// <summary>
	/// Awake copies the midiData reference here before reading its text.
	/// </summary>
	TextAsset binaryMidiData;		//for off-line mobile processing
	
	
	//Handle Input
	// ===>>>		TOUCH INPUT		<<<===
	const int prevTiltArraySize = 4;
	
	float deviceTiltY;
	float deviceTiltCos;
	float[] devicePrevTiltArrayX;
	float[] devicePrevTiltArrayY;
	int devicePrevTiltIndex;
	float lerpTiltX;
	float lerpTiltY;
	
	//Handle Barrel Rolls	
	int powerupIndex;
	float verticalOffset;

	//Speed + Distance ==================
	float tilt;
	float tiltVisual;
	int dir;

	int pointcount;
	float smoothSlide;
	//Speed + Distance ==================
	
	//Jumps
	bool isJumping;
	float jumpStartTime;
	int ringCounter;
	
	//Timing stuff
	float musicTimer;
	bool[] countdown;

	//Music + gameplay timers
	bool displayedFinishLine;
	/// <summary>
	/// Static, so it outlives a scene reload; Start resets it to false so that a finished state
	/// from an earlier run does not carry over.
	/// </summary>
	public static bool finishedLevel = false;
	bool finishedLevelText;
	float finishedTimer;
	bool			pauseLock;
	bool			ringFlip;
	public static float myTimeSinceLevelLoad;
	
	bool trackEnvironmentHasBeenCleared;
	
	//Effects
	CUREFFECT effectType = CUREFFECT.NONE;
	float effectsTimer = 0;
	
	
	/// <summary>
	/// These defaults take effect whenever the inspector cannot change them, since all four enums
	/// are private.
	/// </summary>
	TOUCH_STEERING 	touchSteering 		= TOUCH_STEERING.SLIDE;
	TILT_STEERING 	tiltSteering 		= TILT_STEERING.OFF;
	CAMERA_FOLLOW 	cameraFollow		= CAMERA_FOLLOW.SHIP;
	DRIFTING_TYPE 	driftingType		= DRIFTING_TYPE.OFF;
	
// ===>>>		EVENTS 			<<<=== >>>-------------------------->>>>>>=========>>>>>==============>>
	
	// ===>>>		SHIPEVENTS	<<<=== >>>-------------------------->>>>>>=========>>>>>==============>>
	List<_EVENT> EventList;
	
	/// <summary>
	/// One pending event per category, so that ship, powerup, geometry, billboard and particle
	/// events can each be consumed at their own pace.
	/// </summary>
	_EVENT nextShipEvent;
	_EVENT nextPowerupEvent;
	_EVENT nextGeometryEvent;
	_EVENT nextBillboardEvent;
	_EVENT nextParticleEvent;
	
	int nextShipEventDifferentKey;	//Used to check for unique key events (for easy mode)
	float nextEventShift;			//Used to shift a key's position in the timeline.
	
	//Used to process ship, powerup, and object spawn events
	//As a modulo processor in the update loop
	int curShipEventIndex;
	int curPowerupEventIndex;
	bool bPowerupEventListDone;
	int curGeometryEventIndex;
	bool bGeometryEventListDone;
	int curBillboardEventIndex;
	int curParticleEventIndex;
	bool bParticleEventListDone;
	
	float lastJumpTime;					//JUST SET IT
	float lastJumpDuration;				//DEPENDS ON THE DIFFICULTY
	public 	float	jumpDuration1;		//DEPENDS ON THE DIFFICULTY
	public 	float	jumpDuration2;		//DEPENDS ON THE DIFFICULTY
	public 	float	jumpDuration3;		//DEPENDS ON THE DIFFICULTY
	
	int nextBillboardEventIndex;
	
	/// <summary>
	/// Public, but Awake replaces it with a new 16-entry array and Start fills it. Indices 0–2 map
	/// to −3…−1 and indices 4–11 map to 0…7, so for example index 9 maps to 5. Indices 3 and 12–15
	/// keep the array default of 0.
	/// </summary>
	public int[] eventKeyMap;
	
	//Timing constants -- may want to pull to a global file
	public int jumpEventKey1;
	/// <summary>
	/// These jump keys, and the powerup and billboard keys that follow, come only from the
	/// inspector; nothing shown assigns them.
	/// </summary>
	public int jumpEventKey2;
	public int jumpEventKey3;
	
	public int jumpPowerupKey1;
	public int jumpPowerupKey2;
	public int jumpPowerupKey3;
	
	public int billboardEventsStartKey;
	public int billboardEventsStopKey;
	public int billboardOnKey;
	public int billboardOffKey;
	public int billboardFadeOnKey;
	public int billboardFadeOffKey;
	public int billboardSlideLeftOnKey;
	public int billboardSlideLeftOffKey;
	public int billboardSlideRightOnKey;
	public int billboardSlideRightOffKey;
	
	/// <summary>
	/// The fade and slide fields that follow are paired state: each has a current value, an
	/// increment, an in-progress flag and a public speed.
	/// </summary>
	public GameObject[] BillboardObjects;
	public GameObject BillboardCamera;
	
	float billboardFadeValue;
	float billboardFadeIncrement;
	bool billboardIsFading;
	public float billboardFadeSpeed;
	
	float billboardSlideValue;
	float billboardSlideTargetValue;
	float billboardSlideIncrement;
	bool billboardIsSliding;
	public float billboardSlideSpeed;
	
	bool handledLastTouch;	//We nullify touch, when there is a billboardEvent on screen (so that I don't get double billboardEvents)
	float lastTouchTime;	
	
	//Geometry Spawn
	public _OBJECTSPAWNINFO[] GeometrySpawnObjects;
	
	//Particle Spawn
	public _OBJECTSPAWNINFO[] ParticleSpawnObjects;
	
	//===============================
	// COMPUTING THE PATH
	//===============================
	
	public float cameraHeight = 1.4f;
	/// <summary>
	/// Camera distance and damping defaults that the inspector can override.
	/// </summary>
	public float cameraDistance = 10.5f;
	public float cameraPositionDamping = 1f;
	public float cameraRotationDamping = 0.5f;
	
	Quaternion destCameraRotation;
	
	/// <summary>
	/// myTransform is cached in Awake, and guitarshipTransform is cached at the end of Start, after
	/// the ship has been lifted.
	/// </summary>
	Transform myTransform;
	Transform cameraTransform;
	Transform guitarshipTransform;
	
	/// <summary>
	/// Found by the name "LaserBlastJet" in Start; if no such object exists, Find returns null and
	/// the very next access in Start throws.
	/// </summary>
	GameObject laserblastjetGameObject;
	GameObject skysphereGameObject;

	public struct _POWERUPENTRY
	{
		public GameObject gameObject;
		public Transform childTransform;
	};

	/// <summary>
	/// Awake allocates a fixed 2000 entries; each entry starts as a default struct whose references
	/// are null.
	/// </summary>
	_POWERUPENTRY[] powerupList;

	/// <summary>
	/// Awake creates this list empty.
	/// </summary>
	List<GameObject> trackPieces;
	
	//Power up Bar Animation
	GameObject[] powerupBar;
	GameObject[] powerupBarAnimation;
	int 	powerupBarPos;
	bool	powerupBarAnimationIsPlaying;
	float 	powerupBarAnimationTime;
	
	//Barrel Roll Related
	bool barrelrollActive;
	float barrelrollPos;
	float barrelrollStep;
	float barrelrollCount;
	
	//=================
	int fixedUpdateCount;
	
	public int count;

	public float t;
	
	//Start text animation
	bool firstupdate;
	float textDecayTime;
	float textDecayCount;
	float textScaleRate;
	float textBaseAlpha;
	
	/// <summary>
	/// The MIDI setup methods that follow are empty; Start calls MidiMakeEasy for Easy,
	/// MidiMake3Lanes for Medium and Hard, and MidiMake7Lanes for Hard7.
	/// </summary>
	void MidiOpen()
	{	
	}
	void MidiMake3Lanes()
	{
	}
	void MidiMake7Lanes()
	{
	}
	void MidiMakeEasy()
	{
	}

	/// <summary>
	/// Start calls this with the width chosen for the current difficulty, after the mesh builder
	/// has been configured.
	/// </summary>
	void CleanEnvironmentAroundTrack(float trackWidth)
	{
	}
	
	/// <summary>
	/// Runs before Start, so the key map array and the MIDI reader already exist when Start fills
	/// the map and builds the level.
	/// </summary>
	void Awake()
	{
		gameLoaded = false;
	
		myTransform = transform;	
					
		//=================================
		startpoint = 1;
        endpoint = startpoint + 36;
		
		// Fixed capacity of 2000 powerup entries; the list does not grow beyond it.
		powerupList = new _POWERUPENTRY[2000];
		trackPieces = new List<GameObject>();
		
		powerupBarAnimationIsPlaying = false;
		
		// Sixteen slots, of which Start writes only indices 0–2 and 4–11.
		eventKeyMap = new int[16];
		
		binaryMidiData = midiData;
		// Throws if midiData is unassigned, because its text is read right here.
		reader = new StringReader(binaryMidiData.text);
	}
	
	
	/// <summary>
	/// Builds the track spine from hand-placed points in order. z runs from 200 down to −2900,
	/// mostly in 100-unit steps, with extra points at −50 and −100; x stays within ±10.5 and y
	/// within 1.75–4. Because path_pos is the zero vector, adding it leaves every point unchanged.
	/// Start calls this before setting up the mesh builder.
	/// </summary>
	void InitializeBezierPath()
	{
		//=================================
		//Aesthetically pleasing path - hand placed points
	   	Vector3 path_pos = new Vector3( 0, 0, 0 );
		// Adds the component by its type name; every following line looks it up again by that name
		// and casts the result to BezierPath before calling it.
		path.AddComponent("BezierPath");
		
		((BezierPath)path.GetComponent("BezierPath")).Space = 2;
		
		//PATTERN 0
		((BezierPath)path.GetComponent("BezierPath")).AddPoint( new Vector3(0, 2, 200) + path_pos );
		((BezierPath)path.GetComponent("BezierPath")).AddPoint( new Vector3(0, 1.75f, 100) + path_pos );
		((BezierPath)path.GetComponent("BezierPath")).AddPoint( new Vector3(0.0f, 2, 0) + path_pos );
		((BezierPath)path.GetComponent("BezierPath")).AddPoint( new Vector3(3f, 2, -50f) + path_pos);
		((BezierPath)path.GetComponent("BezierPath")).AddPoint( new Vector3(-2, 3, -100.0f) + path_pos);
		((BezierPath)path.GetComponent("BezierPath")).AddPoint( new Vector3(0, 3f, -200f) + path_pos);
	
		//PATTERN 7
		((BezierPath)path.GetComponent("BezierPath")).AddPoint( new Vector3(0, 3f, -300f) + path_pos);
		((BezierPath)path.GetComponent("BezierPath")).AddPoint( new Vector3(-3, 2, -400.0f) + path_pos);
		((BezierPath)path.GetComponent("BezierPath")).AddPoint( new Vector3(1.5f, 3, -500) + path_pos);
		((BezierPath)path.GetComponent("BezierPath")).AddPoint( new Vector3(.75f, 4, -600.0f) + path_pos);
		((BezierPath)path.GetComponent("BezierPath")).AddPoint( new Vector3(0, 4f, -700)    + path_pos);
		((BezierPath)path.GetComponent("BezierPath")).AddPoint( new Vector3(-4.5f, 4, -800) + path_pos);
		((BezierPath)path.GetComponent("BezierPath")).AddPoint( new Vector3(0, 4, -900.0f)  + path_pos);
				
		((BezierPath)path.GetComponent("BezierPath")).AddPoint( new Vector3(5.5f, 4, -1000.0f) + path_pos);
		((BezierPath)path.GetComponent("BezierPath")).AddPoint( new Vector3(0, 4, -1100.0f) + path_pos);
		((BezierPath)path.GetComponent("BezierPath")).AddPoint( new Vector3(-8, 3, -1200.0f) + path_pos);
		((BezierPath)path.GetComponent("BezierPath")).AddPoint( new Vector3(0, 3, -1300.0f) + path_pos);
		
		((BezierPath)path.GetComponent("BezierPath")).AddPoint( new Vector3(-8.5f, 4, -1400.0f) + path_pos);
		((BezierPath)path.GetComponent("BezierPath")).AddPoint( new Vector3(.75f, 4, -1500.0f) + path_pos);
		((BezierPath)path.GetComponent("BezierPath")).AddPoint( new Vector3(0, 2, -1600.0f) + path_pos);
		((BezierPath)path.GetComponent("BezierPath")).AddPoint( new Vector3(9.5f, 4, -1700.0f) + path_pos);
		((BezierPath)path.GetComponent("BezierPath")).AddPoint( new Vector3(0, 3, -1800.0f) + path_pos);
		((BezierPath)path.GetComponent("BezierPath")).AddPoint( new Vector3(-10.5f, 4, -1900.0f) + path_pos);
		((BezierPath)path.GetComponent("BezierPath")).AddPoint( new Vector3(0, 4, -2000.0f) + path_pos);
		
		((BezierPath)path.GetComponent("BezierPath")).AddPoint( new Vector3(0, 2, -2100) + path_pos );
		((BezierPath)path.GetComponent("BezierPath")).AddPoint( new Vector3(0.0f, 2, -2200) + path_pos );
		((BezierPath)path.GetComponent("BezierPath")).AddPoint( new Vector3(3f, 2, -2300f) + path_pos);
		((BezierPath)path.GetComponent("BezierPath")).AddPoint( new Vector3(-2, 3, -2400.0f) + path_pos);
		((BezierPath)path.GetComponent("BezierPath")).AddPoint( new Vector3(0, 3f, -2500f) + path_pos);
		
		((BezierPath)path.GetComponent("BezierPath")).AddPoint( new Vector3(2.5f, 3, -2600) + path_pos);
		((BezierPath)path.GetComponent("BezierPath")).AddPoint( new Vector3(.75f, 4, -2700.0f) + path_pos);
		((BezierPath)path.GetComponent("BezierPath")).AddPoint( new Vector3(0, 2, -2800.0f) + path_pos);
		((BezierPath)path.GetComponent("BezierPath")).AddPoint( new Vector3(9.5f, 4, -2900.0f) + path_pos);
	}
	
	/// <summary>
	/// Start calls this after the mesh builder's fields are set and before the environment is
	/// cleaned.
	/// </summary>
	void SplitTrackIntoStrips()
	{
	}
	
	void DisableScreenDarkening()
	{
		// Keeps the device screen from dimming or sleeping while the level is running.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
			
		// PlayerPrefs.GetInt returns 0 when the key has never been set, so the orientation is
		// locked to portrait only after the setting has been stored as 1.
		if( PlayerPrefs.GetInt( GlobalGameController.SETTINGS_LOCKORIENTATION_KEYSTRING ) == 1 )
		{
			Screen.orientation = ScreenOrientation.Portrait;
		}
	}
	// Use this for initialization
	void Start()
	{
		// The order in Start matters: the key map and difficulty settings come first, then the
		// path, the mesh builder, the strips and the environment cleanup that depend on them, and
		// finally the ship lookup.
		DisableScreenDarkening();
		
		// Start's fixed key-to-value mapping; see the field for which indices are set.
		eventKeyMap[0] = -3;
		eventKeyMap[1] = -2; //mediumSpeed
		eventKeyMap[2] = -1; //fastSpeed
		eventKeyMap[4] = 0;
		eventKeyMap[5] = 1;
		eventKeyMap[6] = 2;
		eventKeyMap[7] = 3;
		eventKeyMap[8] = 4;
		eventKeyMap[9] = 5;
		eventKeyMap[10] = 6;
		eventKeyMap[11] = 7;

		
		//difficulty-based system settings
		switch( difficultySetting )
		{
			// All four cases set splitTrackIntoStrips to true and meshStepSize to 2; they differ
			// only in the mask, the lane builder, the width and the power increment.
			case DIFFICULTY.Easy:
				splitTrackIntoStrips = true;
				meshStepSize = 2;
				lineOfSightMask = (1<<31);
				MidiMakeEasy();
				trackWidth = (12.0f);
				powerIncrement = 0.20f;
				break;
			case DIFFICULTY.Medium:		//Medium
				splitTrackIntoStrips = true;
				meshStepSize = 2;
				lineOfSightMask = (1<<31);
				MidiMake3Lanes();
				trackWidth = (12.0f);
				powerIncrement = 0.18f;
				
				break;
			case DIFFICULTY.Hard:
				splitTrackIntoStrips = true;
				meshStepSize = 2;
				lineOfSightMask = (1<<31);
				MidiMake3Lanes();
				trackWidth = (12.0f);
				powerIncrement = 0.16f;
				break;
			case DIFFICULTY.Hard7:
				splitTrackIntoStrips = true;
				meshStepSize = 2;
				lineOfSightMask = (1<<15);
				MidiMake7Lanes();
				// 12.0 × 1.1 gives a track width of 13.2 for the seven-lane layout.
				trackWidth = 12.0f * widthMultiplier7lanes;
				powerIncrement = 0.14f;
				break;
		}
		
		finishedLevel = false;
		
		//Compute Path
		InitializeBezierPath();
		
		//Build the track mesh
		TerrainMeshBuilder meshBuilder = gameObject.AddComponent<TerrainMeshBuilder>();
		// AddComponent runs the builder's Awake immediately, before any of these fields are
		// assigned.
		meshBuilder.meshSource = path;
		meshBuilder.material = TrackTexture;
		meshBuilder.slices = meshSlices;
		meshBuilder.lengthSegments = meshStepSize;
		meshBuilder.debugMesh = debugMesh;
		meshBuilder.disSize = meshWidth;
		meshBuilder.splitTrack = splitTrackIntoStrips;

		//Calculate the centers ... moved into seperate function
		SplitTrackIntoStrips();
		
		//Clean surrounding busy track geometry:
		//Remove busy environment elements
		//Scale down the environment so that elevated pylons and other structures are not affecting the guitarship's game
		CleanEnvironmentAroundTrack(trackWidth);
		
		//Initialize the Tunnel
		GameObject.Find("TrackBase_Tunnel").AddComponent<TunnelTrackController>();

		//skydome
		skysphereGameObject = GameObject.Find ("SkyDome");
		
		//guitarship
		laserblastjetGameObject = GameObject.Find ("LaserBlastJet");
		// Raises the ship by shipHeight and keeps x and z; with the default 0.75, a ship at y = 0
		// ends up at y = 0.75.
		laserblastjetGameObject.transform.position = new Vector3 (laserblastjetGameObject.transform.position.x,
														laserblastjetGameObject.transform.position.y + shipHeight,
														laserblastjetGameObject.transform.position.z);
		
		//test bounce	
		laserblastjetGameObject.GetComponent<AnimatedBounce>().initialPosW = laserblastjetGameObject.transform.position.y;
		// Both bounce fields are set from the raised height, so the bounce starts from the lifted
		// position rather than the original one.
		laserblastjetGameObject.GetComponent<AnimatedBounce>().currentPosW  = laserblastjetGameObject.transform.position.y;
		
		//get reference to its transform
		guitarshipTransform = laserblastjetGameObject.transform;							
	}
	
	void UpdateBillboardStuff()
	{
	}
	
	/// <summary>
	/// Lane 0 sits 2 units in from one edge and lane 6 sits 2 units in from the other. With a width
	/// of 12 the x position is 4 − 8·lane/6, so lane 0 gives 4, lane 3 gives 0 and lane 6 gives −4.
	/// With 13.2 the range becomes 4.6 to −4.6.
	/// </summary>
	void SpawnGeometry(int lane, int geometry_index)
	{
		GeometrySpawnObjects[geometry_index].position.Set(((trackWidth / 2) - 2.0f) - ((trackWidth-4) * ((float)lane / 6.0f)),
						(int)shipHeight,
						(int)moveSpeed);
	}
	
	/// <summary>
	/// Uses the same lane formula as SpawnGeometry but places the particle at height 0.
	/// </summary>
	void SpawnParticle(int lane, int particle_index)
	{
		ParticleSpawnObjects[particle_index].position.Set(((trackWidth / 2) - 2.0f) - ((trackWidth-4) * ((float)lane / 6.0f)),
				0,
				(int)moveSpeed);
	}
	
	/// <summary>
	/// The spawn, roll and input handlers from here up to ProcessInput are empty.
	/// </summary>
	void SpawnPowerup(int lane)
	{
	}
	
	void SpawnFinishLine()
	{
	}
	
	void SpawnRamp(int lane, int ring_count, float jump_length)
	{
	}
	
	void SpawnJumpRing(int lane)
	{
	}
	
	void StartBarrelRoll(int numberOfRolls)
	{
	}
	
	void ProcessInputEditor(float sensitivity)
	{
	}
	
	void ProcessInputMarksSmoothing(float sensitivity)
	{
	}
	
	void ProcessInputButton(float sensitivity)
	{
	}
	
	void ProcessInputSlide(float sensitivity)
	{
	}
	
	void ProcessInputTapAbsolute(float sensitivity)
	{
	}
	
	void ProcessInputTapRelative(float sensitivity)
	{
	}
	
	
	void ProcessInputTapFixed(float sensitivity)
	{
	}

	void ProcessInput()
	{
	}
	
	void InitStartText(string text, Color color, float alpha, float decayTime, float startScale, float scaleRate)
	{
	}
	
	void AnimateStartText()
	{
	}

	// Update is called once per frame
	void Update()
	{
	}

	void FixedUpdate() 
	{
	}
	
	/// <summary>
	/// Camera.main is found by the MainCamera tag; the camera is placed at its parent's origin.
	/// </summary>
	void PositionGameCamera()
	{
		//Set main camera local position
		Camera.main.transform.localPosition = new Vector3 (0f, 0f, 0f);
	}
	
	void UpdateMainCamera()
	{
	}
	
	//===================== AI
	
	void AICollision(float otherTilt)
	{
	}
	
	//===================== AI
	
	void GetNextPoint()
	{
	}
	
	void CheckPoints()
	{
	}

	void ComputePoints()
	{
	}
	
	
	void GetNextPointEx()
	{
	}
	
	void ComputePointsEx()
	{
	}
	
	void ComputeCustomPoint(int bezier_offset)
	{
	}
	
	void ComputeCustomPointFloatOffset(int bezier_offset, float f)
	{
	}
	
	/// <summary>
	/// The fields from here to the end are read by nothing shown; the two cheer arrays hold four
	/// and five fixed strings.
	/// </summary>
	Texture texCalibrateBG;
	Texture texCalibrateFG;

	//Public Use	
	public static bool ignoreTouchInput = false;
	
	
	bool changeTrackColor;
	
	string[] cheers01 = {"Rad!",
						"Total Rockstar!",
						"Sweet!",
						"Awsome!"};
	
	string[] cheers02 = {"Totally Guitar Hero!",
						"You Rock!",
						"Booyah!",
						"Redonk!",
						"All Hail You!"};
	
	int trackColorIndex;
	float skyGrayScaleAmt;
	float skyGrayScaleLerpAmt;
	
	bool colorsChanged;
	
	void LoadTrackColors()
	{
	}
	
	/// <summary>
	/// LateUpdate and OnGUI are empty, so no per-frame work happens after Update or during GUI
	/// drawing.
	/// </summary>
	void LateUpdate()
	{
	}
	
	void OnGUI()
	{
	}
	
	// ===>>>_END_OF_EVENT_PROCESSING<<<===========================>>>>>>>
	
}
