// The host's part, as the Unity editor and player do it: sets the game's objects up and wires their fields,
// draws the gizmos, calls Start and then Update each frame, and feeds the scripts touches, button presses
// and trigger contacts.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class Scene
{
	public GameObject board, controls, target, player, wheel, gats, coins, followCamera, lookCamera, button, other;
	public GameObject[] zones;

	public Scene()
	{
		// GameObject.scene is static, so without this clear a second Scene in the same process
		// would keep the old objects, and GameObject.Find, which returns the first active match in
		// that list, would hand back stale ones.
		GameObject.scene.Clear();
		Input.touches = new Touch[0];
		Time.deltaTime = 0.02f;
		board = Make( "Board", 0, 0, 0 );
		board.AddComponent<runboard>();
		target = Make( "PointTarget", 0, 0, 1 );
		player = Make( "PointPlayer", 0, 0, 0 );
		player.tag = "Player";
		player.AddComponent<Collider>();
		wheel = Make( "SteeringWheel", 0, -1, 0 );
		controls = Make( "Controls", 0, 0, 0 );
		controll controll = controls.AddComponent<controll>();
		controll.Target = target;
		controll.leftObstacle = Make( "LeftObstacle", -1, 0, 1 );
		controll.rightObstacle = Make( "RightObstacle", 1, 0, 1 );
		controll.steeringwheel = wheel;
		movetopoint movetopoint = player.AddComponent<movetopoint>();
		movetopoint.objectpoint = target;
		movetopoint.board = board;
		button = Make( "StartButton", 0, 0, 0 );
		stopGame stopGame = player.AddComponent<stopGame>();
		stopGame.board = board;
		stopGame.controlls = controls;
		stopGame.startbutton = button;
		Make( "LapTrigger", 0, 0, 2 ).AddComponent<CounterLaps>().board = board;
		gats = Make( "Gats", 0, 0, 0 );
		// Three zones under Gats; Make puts Zone0, Zone1 and Zone2 at x = -1, 0 and 1 on the row z
		// = 3.
		zones = new GameObject[3];
		for ( int i = 0; i < zones.Length; i++ ) {
			zones[i] = Make( "Zone" + i, i - 1, 0, 3 );
			zones[i].transform.parent = gats.transform;
		}
		Make( "GateTrigger", 0, 0, 3 ).AddComponent<nextOgrajdenie>().zone = zones;
		coins = Make( "Coins", 0, 0, 0 );
		coins.transform.eulerAngles = new Vector3( 0, 30, 0 );
		makecoinstogizmos makecoins = coins.AddComponent<makecoinstogizmos>();
		// The coin template gets its coinsTimer and is then taken out of GameObject.scene, so Call
		// never runs its scripts and Find cannot return it; it stays reachable through
		// makecoins.coin.
		makecoins.coin = Make( "Coin", 0, 0, 0 );
		makecoins.coin.AddComponent<coinsTimer>();
		GameObject.scene.Remove( makecoins.coin );
		makecoins.subGizmos = Make( "SubGizmos", 0, 0, 0 );
		for ( int i = 0; i < 2; i++ ) {
			// Two markers under SubGizmos, at x = i - 0.5, so -0.5 and 0.5, both at z = 4.
			GameObject marker = Make( "Marker" + i, i - 0.5f, 0, 4 );
			marker.AddComponent<gizmos>();
			marker.transform.parent = makecoins.subGizmos.transform;
		}
		followCamera = Make( "MainCamera", 0, 10, -5 );
		followCamera.transform.eulerAngles = new Vector3( 60, 0, 0 );
		followCamera.AddComponent<Camera>();
		followCamera.AddComponent<followcamera>().target = player.transform;
		// Placed at (0, 5, -5) with the player at the origin, so facing the player means a pitch
		// of 45 degrees and a yaw of 0.
		lookCamera = Make( "LookCamera", 0, 5, -5 );
		lookCamera.AddComponent<Camera>();
		lookCamera.AddComponent<lookCameraTo>().target = player.transform;
		lookCamera.AddComponent<offcamera>();
		Make( "TextLap", 0, 0, 0 ).AddComponent<Text>().gameObject.AddComponent<LapsText>();
		Make( "TextLabel", 0, 0, 0 ).AddComponent<Text>().gameObject.AddComponent<CreditsScore>();
		newgame newgame = Make( "NewGame", 0, 0, 0 ).AddComponent<newgame>();
		newgame.consPointTarget = Make( "consPointTarget", 0, 0, 1 );
		newgame.PointTarget = target;
		newgame.consPointPlayer = Make( "consPointPlayer", 0, 0, 0 );
		newgame.PointPlayer = player;
		newgame.board = board;
		// Every object and script field is set up before the OnDrawGizmos and Start passes,
		// because Call reaches only the scripts already in GameObject.scene. A deltaTime of 0.02
		// makes fifty Update passes one second of game time.
		newgame.gats = gats;
		newgame.controlls = controls;
		newgame.wheel = wheel;
		// One collider stands in for whatever touches a trigger; Tagged rewrites its tag before
		// each trigger event.
		other = Make( "Other", 0, 0, 0 );
		other.AddComponent<Collider>();
		Call( "OnDrawGizmos" );
		Call( "Start" );
	}

	static GameObject Make( string name, float x, float y, float z )
	{
		GameObject gameObject = new GameObject( name );
		gameObject.transform.position = new Vector3( x, y, z );
		return gameObject;
	}

	/// <summary>
	/// GameObject.Find skips inactive objects, so an inactive or missing name gives null and
	/// GetComponent then throws a NullReferenceException.
	/// </summary>
	static T Find<T>( string name ) where T : Component => GameObject.Find( name ).GetComponent<T>();

	// Calls the method on every enabled script of every active object, as Unity does with Start and Update.
	static void Call( string method )
	{
		// ToArray lists the scripts before any is invoked, so scripts that make or destroy objects
		// mid-pass don't disturb the enumeration; GetMethod finds public methods only, and ?.
		// skips scripts without one.
		foreach ( MonoBehaviour script in GameObject.scene.Where( o => o.activeSelf ).SelectMany( o => o.components.OfType<MonoBehaviour>() ).Where( s => s.enabled ).ToArray() )
			script.GetType().GetMethod( method )?.Invoke( script, null );
	}

	void Frames( int count )
	{
		for ( int i = 0; i < count; i++ ) Call( "Update" );
	}

	Collider Tagged( string[] words, string tag )
	{
		other.tag = words.Length > 1 ? words[1] : tag;
		return other.GetComponent<Collider>();
	}

	public void Play( string line )
	{
		// Empty entries are dropped, so repeated spaces are harmless; a line with no words makes
		// FirstOrDefault return null and falls to default.
		string[] words = line.Split( ' ', StringSplitOptions.RemoveEmptyEntries );
		switch ( words.FirstOrDefault() ) {
			case "start":
				Find<newgame>( "NewGame" ).StartNewGame();
				board.GetComponent<runboard>().go();
				button.SetActive( false );
				break;
			case "frames":
				// A missing or non-numeric count throws here; the swipe, coin and lose cases parse
				// the same way.
				Frames( int.Parse( words[1] ) );
				break;
			case "swipe":
				// One Began frame, then words[2] frames of a move of words[1] along x, then no
				// touches, so swipe 100 5 runs six Update passes in all.
				Input.touches = new[] { new Touch { phase = TouchPhase.Began } };
				Frames( 1 );
				Input.touches = new[] { new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2( float.Parse( words[1] ), 0 ) } };
				Frames( int.Parse( words[2] ) );
				Input.touches = new Touch[0];
				break;
			case "lap":
				Find<CounterLaps>( "LapTrigger" ).OnTriggerEnter( Tagged( words, "Player" ) );
				break;
			case "gate":
				Find<nextOgrajdenie>( "GateTrigger" ).OnTriggerEnter( Tagged( words, "Player" ) );
				break;
			case "hit":
				player.GetComponent<stopGame>().OnTriggerEnter( Tagged( words, "deadline" ) );
				break;
			case "coin":
				Find<CreditsScore>( "TextLabel" ).addcredit( int.Parse( words[1] ) );
				break;
			case "lose":
				Find<CreditsScore>( "TextLabel" ).decredit( int.Parse( words[1] ) );
				break;
			case "camera":
				lookCamera.GetComponent<offcamera>().OffCamera();
				break;
			default:
				Console.WriteLine( "unknown event, skipped: " + line );
				break;
		}
	}

	// The indexes of the zones that show.
	public int[] Shown() => Enumerable.Range( 0, zones.Length ).Where( i => zones[i].activeSelf ).ToArray();

	/// <summary>
	/// Builds two lines; the second ends with the rotation of the first child of Coins, so First
	/// throws if Coins has no children.
	/// </summary>
	public string State()
	{
		runboard runboard = board.GetComponent<runboard>();
		return $"board yaw {board.transform.eulerAngles.y:0.##} speed {runboard.speed} runs {runboard.stoping}; target x {target.transform.position.x:0.###} yaw {target.transform.eulerAngles.y:0.##}; wheel z {wheel.transform.eulerAngles.z:0.##}; player x {player.transform.position.x:0.###}\n"
			+ $"{Find<Text>( "TextLap" ).text}; {Find<Text>( "TextLabel" ).text}; zones shown [{string.Join( " ", Shown() )}]; start button {button.activeSelf}; "
			+ $"look camera on {lookCamera.GetComponent<Camera>().enabled} facing {lookCamera.transform.eulerAngles}; follow camera at {followCamera.transform.position}; coin rotation {coins.transform.Cast<Transform>().First().eulerAngles}";
	}
}
