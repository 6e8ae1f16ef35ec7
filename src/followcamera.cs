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
	
	/// <summary>
	/// Moves only in x and z: the offset that would centre the target in the viewport is added to
	/// the position, and y is kept.
	/// </summary>
	public virtual void Update()
	{
		if ( target )
		{
			Vector3 vector3 = ((Component) this).GetComponent<Camera>().WorldToViewportPoint( target.position );
			Vector3 vector33 = target.position - ((Component) this).GetComponent<Camera>().ViewportToWorldPoint( new Vector3( (float) 0.5, (float) 0.5, (float) vector3.z ) );
			Vector3 vector34 = ((Component) this).transform.position + vector33;
			vector34.y = (float) ((Component) this).transform.position.y;
			((Component) this).transform.position = Vector3.SmoothDamp( ((Component) this).transform.position, vector34, ref velocity, dampTime );
		}
	}
	
	public virtual void Main()
	{
	}
	
	public followcamera()
	{
		// Roughly the time in seconds SmoothDamp takes to catch up.
		dampTime = (float) 0.3;
		velocity = Vector3.zero;
	}
	
}
