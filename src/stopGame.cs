/*
 * When a collider tagged deadline enters this trigger, ends the run. It shows the start button,
 * halts the board's rotation by clearing its runboard flag, and blocks touch steering by setting
 * controll.stoping.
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
public class stopGame : MonoBehaviour
{
	public GameObject board;
	
	public GameObject controlls;
	
	public GameObject startbutton;
	
	public virtual void OnTriggerEnter( Collider other )
	{
		if ( other.gameObject.tag == (String) "deadline" )
		{
			startbutton.SetActive( true );
			runboard runboard = (runboard) board.GetComponent<runboard>();
			runboard.stoping = (bool) false;
			controll controll = (controll) controlls.GetComponent<controll>();
			controll.stoping = (bool) true;
		}
	}
	
	public virtual void Main()
	{
	}
	
}
