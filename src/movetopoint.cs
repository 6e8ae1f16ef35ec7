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
	
	/// <summary>
	/// Always faces objectpoint. While the board is running it glides toward objectpoint's x only,
	/// then stays within distant of it.
	/// </summary>
	public virtual void Update()
	{
		runboard runboard = (runboard) board.GetComponent<runboard>();
		((Component) this).transform.LookAt( objectpoint.transform );
		if ( runboard.stoping )
		{
			Vector3 position = ((Component) this).transform.position;
			// This offset is zero except in x, so y and z never follow.
			Vector3 vector3 = objectpoint.transform.position - new Vector3( (float) position.x, (float) objectpoint.transform.position.y, (float) objectpoint.transform.position.z );
			Vector3 vector33 = ((Component) this).transform.position + vector3;
			((Component) this).transform.position = Vector3.SmoothDamp( ((Component) this).transform.position, vector33, ref velocity, dampTime );
		}
		// Hard clamp; with distant 0.04 and objectpoint at x 1.0, x is held inside 0.96 to 1.04.
		if ( ! ( ((Component) this).transform.position.x - objectpoint.transform.position.x <= distant ) )
		{
			float clampedX = (float) objectpoint.transform.position.x + distant;
			Vector3 position1 = ((Component) this).transform.position;
			position1.x = clampedX;
			((Component) this).transform.position = position1;
		}
		else if ( ! ( ((Component) this).transform.position.x - objectpoint.transform.position.x >= -distant ) )
		{
			float clampedX = (float) objectpoint.transform.position.x - distant;
			Vector3 position1 = ((Component) this).transform.position;
			position1.x = clampedX;
			((Component) this).transform.position = position1;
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
