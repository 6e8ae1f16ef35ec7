/*
 * Smoothly pans this camera so the target sits at the centre of the view, keeping the camera's own
 * height.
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
public class followcamera : MonoBehaviour
{
	public float dampTime;
	
	private Vector3 velocity;
	
	public Transform target;
	
	public virtual void Update()
	{
		if ( target )
		{
			Vector3 viewportPoint = GetComponent<Camera>().WorldToViewportPoint( target.position );
			// The target's viewport depth gives the world point at the screen centre; the gap from
			// that point to the target is how far the camera must move.
			Vector3 offset = target.position - GetComponent<Camera>().ViewportToWorldPoint( new Vector3( 0.5f, 0.5f, viewportPoint.z ) );
			Vector3 destination = transform.position + offset;
			destination.y = transform.position.y;
			// velocity carries over between frames, and the move eases in over about dampTime
			// seconds, 0.3 by default.
			transform.position = Vector3.SmoothDamp( transform.position, destination, ref velocity, dampTime );
		}
	}
	
	public virtual void Main()
	{
	}
	
	public followcamera()
	{
		dampTime = (float) 0.3;
		velocity = Vector3.zero;
	}
	
}
