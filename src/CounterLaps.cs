/*
 * Counts a lap when a collider tagged Player enters this trigger: it adds one to the LapsText on
 * the object named TextLap and raises the board's runboard rotation speed by one degree per
 * second.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang;
using UnityEngine.UI;
using UnityEngine.Video;
using UnityEngine.Networking;
using UnityEngine.EventSystems;

[Serializable]
public class CounterLaps : MonoBehaviour
{
	public GameObject board;
	
	public virtual void OnTriggerEnter( Collider other )
	{
		if ( other.gameObject.tag == (String) "Player" )
		{
			GameObject.Find( "TextLap" ).GetComponent<LapsText>().addcredit( 1 );
			runboard runboard = (runboard) board.GetComponent( typeof(runboard) );
			runboard.speed = runboard.speed + 1;
		}
	}
	
	public virtual void Main()
	{
	}
	
	public CounterLaps()
	{
	}
	
}
