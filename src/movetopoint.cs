/*
 * Keeps this object facing objectpoint and, while the board's runboard is running, eases its x
 * toward objectpoint's x. Running or not, x is then held within distant of objectpoint, which is
 * 0.04 by default.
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
public class movetopoint : MonoBehaviour
{
	public GameObject objectpoint;
	
	public GameObject board;
	
	public float dampTime;
	
	public float distant;
	
	private Vector3 velocity;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		// Looked up every frame, so board must carry a runboard component.
		runboard runboard = board.GetComponent<runboard>();
		transform.LookAt( objectpoint.transform );
		if ( runboard.stoping )
		{
			Vector3 position = transform.position;
			// The offset has only an x part, objectpoint's x minus this x, so y and z are never
			// chased.
			Vector3 offset = objectpoint.transform.position - new Vector3( position.x, objectpoint.transform.position.y, objectpoint.transform.position.z );
			Vector3 destination = transform.position + offset;
			transform.position = Vector3.SmoothDamp( transform.position, destination, ref velocity, dampTime );
		}
		// Example: with objectpoint at x 1.0 and distant 0.04, an x of 1.1 is snapped to 1.04 and
		// an x of 0.9 to 0.96.
		if ( ! ( transform.position.x - objectpoint.transform.position.x <= distant ) )
		{
			Vector3 position = transform.position;
			position.x = objectpoint.transform.position.x + distant;
			transform.position = position;
		}
		else if ( ! ( transform.position.x - objectpoint.transform.position.x >= -distant ) )
		{
			Vector3 position = transform.position;
			position.x = objectpoint.transform.position.x - distant;
			transform.position = position;
		}
	}
	
	public virtual void Main()
	{
	}
	
	public movetopoint()
	{
		dampTime = (float) 0.3;
		distant = (float) 0.04;
		velocity = Vector3.zero;
	}
	
}
