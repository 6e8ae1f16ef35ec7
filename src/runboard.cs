/*
 * Spins this object about its negative y axis at speed degrees per second while stoping is true.
 * go sets the flag true, while dead and Start set it false, so the flag means running rather than
 * stopped.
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
public class runboard : MonoBehaviour
{
	public bool stoping;
	
	public float speed;
	
	public virtual void Start()
	{
		stoping = (bool) false;
	}
	
	public virtual void go()
	{
		stoping = (bool) true;
	}
	
	public virtual void dead()
	{
		stoping = (bool) false;
	}
	
	public virtual void Update()
	{
		if ( stoping ) ((Component) this).gameObject.transform.Rotate( Vector3.down * Time.deltaTime * speed );
	}
	
	public virtual void Main()
	{
	}
	
	public runboard()
	{
		// Starts at 50; newgame resets it to 40 and each lap adds one.
		speed = (int) 50;
	}
	
}
