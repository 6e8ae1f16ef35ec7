/*
 * Checks the game through Scene.Play with the same event lines the example host reads, then
 * asserts on transforms, label texts, zone visibility and saved prefs. xUnit makes a new JobTests
 * for each test, so every test gets an empty PlayerPrefs file and a Scene whose constructor
 * cleared the static object list.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in's state is static, so the tests run one after another, each on a freshly set-up scene.
[assembly: CollectionBehavior( DisableTestParallelization = true )]

public class JobTests
{
	Scene scene;

	public JobTests()
	{
		// With the file gone GetInt reads 0 for every key, so a best score from an earlier test
		// cannot leak in.
		PlayerPrefs.DeleteAll();
		scene = new Scene();
	}

	void Play( params string[] lines )
	{
		foreach ( string line in lines ) scene.Play( line );
	}

	static string Label( string name ) => GameObject.Find( name ).GetComponent<Text>().text;

	[Fact]
	public void NewGameResetsTheScene()
	{
		// Dirties what a new game should undo: steering, a lap, a score, a zone, the deadline, a
		// hidden player and a turned board.
		Play( "swipe 100 5", "lap", "coin 3", "gate", "hit" );
		scene.player.SetActive( false );
		scene.board.transform.eulerAngles = new Vector3( 0, 100, 0 );
		Play( "start" );
		Assert.True( scene.player.activeSelf );
		Assert.Equal( "(0, 0, 0)", scene.player.transform.position.ToString() );
		Assert.Equal( "(0, 0, 0)", scene.player.transform.eulerAngles.ToString() );
		Assert.Equal( "(0, 0, 1)", scene.target.transform.position.ToString() );
		Assert.Equal( "(0, 0, 0)", scene.board.transform.eulerAngles.ToString() );
		Assert.Equal( "(0, 0, 0)", scene.wheel.transform.eulerAngles.ToString() );
		Assert.Empty( scene.Shown() );
		Assert.False( scene.controls.GetComponent<controll>().stoping );
		Assert.Equal( "LAPS : 0", Label( "TextLap" ) );
		Assert.Equal( "SCORE : 0/3", Label( "TextLabel" ) );
		Assert.Equal( 40, scene.board.GetComponent<runboard>().speed );
	}

	[Fact]
	public void BoardTurnsOnlyWhileRunning()
	{
		Play( "frames 10" );
		Assert.Equal( 0, scene.board.transform.eulerAngles.y );
		Play( "start", "frames 25" );
		// 340 is -20 wrapped into 0..360 by Transform.Wrap: -0.8 degrees a frame over 25 frames,
		// equal to speed 40 times deltaTime 0.02.
		Assert.Equal( 340, scene.board.transform.eulerAngles.y, 3 );
		scene.board.GetComponent<runboard>().dead();
		Play( "frames 10" );
		Assert.Equal( 340, scene.board.transform.eulerAngles.y, 3 );
	}

	[Fact]
	public void SwipeSteersTargetAndWheel()
	{
		Play( "start", "swipe 100 5" );
		Assert.Equal( 0.6, scene.target.transform.position.x, 4 );
		Assert.Equal( 240, scene.target.transform.eulerAngles.y, 2 );
		Assert.Equal( 60, scene.wheel.transform.eulerAngles.z, 2 );
	}

	[Fact]
	public void FirstTwoMovesOfEachTouchAreOnlyCounted()
	{
		// Without start, two swipes of three moves each end at 0.4, 0.2 apiece, the same as two
		// moves of one touch give in the next test.
		Play( "swipe 100 3", "swipe 100 3" );
		Assert.Equal( 0.4, scene.target.transform.position.x, 4 );
	}

	[Fact]
	public void EachTouchSteersByItsOwnMove()
	{
		Input.touches = new[] { new Touch { phase = TouchPhase.Began }, new Touch { phase = TouchPhase.Began } };
		Play( "frames 1" );
		Input.touches = new[] { new Touch { phase = TouchPhase.Moved }, new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2( 100, 0 ) } };
		Play( "frames 2" );
		Assert.Equal( 0.2, scene.target.transform.position.x, 4 );
	}

	[Fact]
	public void ObstaclesClampTheTargetAndKeepBothRotations()
	{
		// 150 a move pushes past the obstacles the Scene constructor puts at x = 1 and -1, so the
		// target stops exactly on them.
		Play( "swipe 150 6" );
		Assert.Equal( 1, scene.target.transform.position.x );
		Assert.Equal( 270, scene.wheel.transform.eulerAngles.z, 2 );
		Assert.Equal( 180, scene.target.transform.eulerAngles.y, 2 );
		Play( "swipe -150 12" );
		Assert.Equal( -1, scene.target.transform.position.x );
		Assert.Equal( 90, scene.wheel.transform.eulerAngles.z, 2 );
		Assert.Equal( 180, scene.target.transform.eulerAngles.y, 2 );
	}

	[Fact]
	public void SwipesAreLockedAfterTheDeadlineUntilANewGame()
	{
		// hit uses the default tag deadline; the swipe after it must leave the target at 0 until
		// start clears the lock.
		Play( "start", "hit", "swipe 100 5" );
		Assert.Equal( 0, scene.target.transform.position.x );
		Play( "start", "swipe 100 5" );
		Assert.Equal( 0.6, scene.target.transform.position.x, 4 );
	}

	[Fact]
	public void LapCountsAndSpeedsTheBoardUp()
	{
		Play( "start", "lap" );
		Assert.Equal( "LAPS : 1", Label( "TextLap" ) );
		Assert.Equal( 41, scene.board.GetComponent<runboard>().speed );
		GameObject.Find( "TextLap" ).GetComponent<LapsText>().decredit( 1 );
		Assert.Equal( "LAPS : 0", Label( "TextLap" ) );
	}

	[Fact]
	public void OtherTagsDoNothing()
	{
		// lap Enemy, gate Enemy and hit Player use tags other than their defaults, so laps, speed
		// and the running board stay as start left them.
		Play( "start", "gate", "lap Enemy", "hit Player", "gate Enemy" );
		Assert.Equal( "LAPS : 0", Label( "TextLap" ) );
		Assert.Equal( 40, scene.board.GetComponent<runboard>().speed );
		Assert.True( scene.board.GetComponent<runboard>().stoping );
		Assert.False( scene.button.activeSelf );
		Assert.Empty( scene.Shown() );
	}

	[Fact]
	public void ScoreKeepsAndSavesTheBest()
	{
		// Score runs 5 then -2 with the best at 5; start zeroes the score only, and a new Scene
		// keeps the best because only the test constructor deletes the prefs file.
		Play( "coin 5", "lose 7" );
		Assert.Equal( "SCORE : -2/5", Label( "TextLabel" ) );
		Play( "start" );
		Assert.Equal( "SCORE : 0/5", Label( "TextLabel" ) );
		scene = new Scene();
		Assert.Equal( "SCORE : 0/5", Label( "TextLabel" ) );
		Play( "coin 4" );
		Assert.Equal( "SCORE : 4/5", Label( "TextLabel" ) );
		Play( "coin 2" );
		Assert.Equal( "SCORE : 6/6", Label( "TextLabel" ) );
		Assert.Equal( 6, PlayerPrefs.GetInt( "High Score" ) );
	}

	[Fact]
	public void DeadlineEndsTheGame()
	{
		Play( "start", "hit" );
		Assert.True( scene.button.activeSelf );
		Assert.False( scene.board.GetComponent<runboard>().stoping );
		Assert.True( scene.controls.GetComponent<controll>().stoping );
	}

	[Fact]
	public void GateShowsOneZone()
	{
		Play( "gate" );
		Assert.Single( scene.Shown() );
	}

	[Fact]
	public void EveryZoneCanShowButNeverTwo()
	{
		bool[] seen = new bool[scene.zones.Length];
		// Assert.Single fails if none or two zones show and returns the one index, which marks it
		// seen across 200 gates.
		for ( int i = 0; i < 200; i++ ) {
			Play( "gate" );
			seen[Assert.Single( scene.Shown() )] = true;
		}
		Assert.All( seen, Assert.True );
	}

	[Fact]
	public void CoinsStandAtTheMarkersAndSpin()
	{
		Transform[] coins = scene.coins.transform.Cast<Transform>().ToArray();
		Assert.Equal( new[] { "(-0.5, 0, 4)", "(0.5, 0, 4)" }, coins.Select( c => c.position.ToString() ) );
		Assert.All( coins, c => Assert.Equal( "(0, 30, 90)", c.eulerAngles.ToString() ) );
		// Find returns only active objects still in GameObject.scene, so these nulls show the
		// marker holders are gone or inactive after Start.
		Assert.Null( GameObject.Find( "SubGizmos" ) );
		Assert.Null( GameObject.Find( "Marker0" ) );
		Play( "frames 1" );
		// 358 is -2 wrapped: one frame turns each coin by -2 degrees on x.
		Assert.Equal( 358, coins[0].eulerAngles.x, 3 );
	}

	[Fact]
	public void MarkersDrawYellowSpheres()
	{
		TextWriter console = Console.Out;
		StringWriter drawn = new StringWriter();
		// Captures the console while a fresh Scene runs its OnDrawGizmos pass, restoring it before
		// asserting.
		Console.SetOut( drawn );
		new Scene();
		Console.SetOut( console );
		Assert.Contains( "gizmo: sphere RGBA(1, 0.92, 0.016, 1) at (0.5, 0, 4) radius 0.01", drawn.ToString() );
	}

	[Fact]
	public void FollowCameraCentresThePlayer()
	{
		Play( "start", "swipe 100 5", "frames 1" );
		// One frame moves the camera only part way toward the player's x; after 200 more it
		// matches while its height stays 10.
		Assert.InRange( scene.followCamera.transform.position.x, 0.001f, 0.1f );
		Play( "frames 200" );
		Assert.Equal( scene.player.transform.position.x, scene.followCamera.transform.position.x, 2 );
		Assert.Equal( 10, scene.followCamera.transform.position.y, 4 );
	}

	[Fact]
	public void FollowCameraWithNoTargetStays()
	{
		scene.followCamera.GetComponent<followcamera>().target = null;
		Play( "start", "swipe 100 5", "frames 10" );
		Assert.Equal( "(0, 10, -5)", scene.followCamera.transform.position.ToString() );
	}

	[Fact]
	public void LookCameraFacesThePlayer()
	{
		Play( "frames 1" );
		// From (0, 5, -5) to the player at the origin, LookAt's pitch is atan2(5, 5) = 45 degrees
		// and its yaw atan2(0, 5) = 0.
		Assert.Equal( 45, scene.lookCamera.transform.eulerAngles.x, 3 );
		Assert.Equal( 0, scene.lookCamera.transform.eulerAngles.y, 3 );
	}

	[Fact]
	public void CameraButtonFlipsTheCamera()
	{
		Play( "camera" );
		Assert.False( scene.lookCamera.GetComponent<Camera>().enabled );
		Play( "camera" );
		Assert.True( scene.lookCamera.GetComponent<Camera>().enabled );
	}

	[Fact]
	public void PlayerGlidesToTheTarget()
	{
		Play( "start", "swipe 100 5", "frames 1" );
		Assert.Equal( 0.56, scene.player.transform.position.x, 4 );
		Play( "frames 100" );
		Assert.Equal( 0.6, scene.player.transform.position.x, 3 );
	}

	[Fact]
	public void StoppedPlayerFacesTheTargetAndIsHeldOnBothSides()
	{
		// Without start the player stays put but turns toward the target, which is 0.02 across and
		// 1 ahead (z of 1 against 0).
		Play( "swipe 10 3", "frames 10" );
		Assert.Equal( 0, scene.player.transform.position.x );
		Assert.Equal( Math.Atan2( 0.02, 1 ) * 180 / Math.PI, scene.player.transform.eulerAngles.y, 3 );
		Play( "swipe 490 3", "frames 1" );
		// Swipes far past either side leave the player held at 0.96 and -0.96, symmetric about the
		// centre.
		Assert.Equal( 0.96, scene.player.transform.position.x, 4 );
		Play( "swipe -500 4", "frames 1" );
		Assert.Equal( -0.96, scene.player.transform.position.x, 4 );
	}
}
