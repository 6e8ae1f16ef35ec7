/*
 * Resets the scene for a new run. It shows the player, hides every child of gats, and moves the
 * player and target back to the positions of their cons markers. It then zeroes the player, board
 * and wheel rotations, re-enables steering, clears laps and score, and sets board speed to 40.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine.UI;
using UnityEngine.Video;
using UnityEngine.Networking;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

[Serializable]
public class newgame : MonoBehaviour
{
	public GameObject consPointTarget;
	
	public GameObject PointTarget;
	
	public GameObject consPointPlayer;
	
	public GameObject PointPlayer;
	
	public GameObject board;
	
	public GameObject gats;
	
	public GameObject controlls;
	
	public GameObject wheel;
	
	public virtual void StartNewGame()
	{
		PointPlayer.SetActive( true );
		{
			IEnumerator iterator = UnityRuntimeServices.GetEnumerator( gats.transform );
			try {
				while ( iterator.MoveNext() ) {
					object i = (object) iterator.Current;
					{
						{
							if ( ! ( i is Transform ) ) {
								i = RuntimeServices.Coerce( i, typeof(Transform) );
							}
						}
						
						Transform item = (Transform) i;
						((Component) item).gameObject.SetActive( false );
						UnityRuntimeServices.Update( iterator, item );
					}
				}
			}
			finally {
				IDisposable disposable = iterator as IDisposable;
				if ( disposable != null ) {
					disposable.Dispose();
				}
			}
		}
		
		// The cons objects are only read here; their positions are copied onto the moving points.
		PointTarget.transform.position = (Vector3) consPointTarget.transform.position;
		PointPlayer.transform.position = (Vector3) consPointPlayer.transform.position;
		PointPlayer.transform.eulerAngles = Vector3.zero;
		board.transform.eulerAngles = Vector3.zero;
		wheel.transform.eulerAngles = Vector3.zero;
		controll controll = (controll) controlls.GetComponent<controll>();
		// Undoes the block set by stopGame so touch steering works again.
		controll.stoping = (bool) false;
		// Both labels are found by object name, so the scene must contain objects named TextLap
		// and TextLabel.
		LapsText lapsText = GameObject.Find( "TextLap" ).GetComponent<LapsText>();
		lapsText.laps = (int) 0;
		// Start is called directly only to redraw the label with the zeroed count.
		lapsText.Start();
		CreditsScore creditsScore = GameObject.Find( "TextLabel" ).GetComponent<CreditsScore>();
		// Only credit is cleared; bestscore keeps the value it already holds.
		creditsScore.credit = (int) 0;
		creditsScore.Start();
		runboard runboard = (runboard) board.GetComponent( typeof(runboard) );
		// runboard.stoping is left unchanged, so the board turns again only once its go method
		// sets the flag.
		runboard.speed = (int) 40;
	}
	
	public virtual void Main()
	{
	}
	
}
