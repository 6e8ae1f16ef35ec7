using System;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang;
using UnityEngine.UI;
using UnityEngine.Video;
using UnityEngine.Networking;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

[Serializable]
public class controll : MonoBehaviour
{
	public GameObject Target;
	
	public GameObject leftObstacle;
	
	public GameObject rightObstacle;
	
	public GameObject steeringwheel;
	
	public bool stoping;
	
	private int trig;
	
	/// <summary>
	/// While stoping is set (stopGame sets it at the deadline), swipes are ignored.
	/// </summary>
	public virtual void Update()
	{
		if (stoping) return;
		
		int touchIndex;

		for ( touchIndex = (int) 0; touchIndex < (int) ((System.Array) Input.touches).Length; touchIndex++ ) {
			// This line will executed for each  touch
			if ( Input.touches[(int) touchIndex].phase == (TouchPhase) TouchPhase.Began )
			{
				// A new touch resets the move counter, so the first two Moved frames of each swipe
				// are only counted.
				trig = (int) 0;
			}
			Vector3 position = Target.transform.position;
			Vector3 eulerAngles = steeringwheel.transform.eulerAngles;
			Vector3 eulerAngles2 = Target.transform.eulerAngles;
			if ( Input.GetTouch( (int) touchIndex ).phase == (TouchPhase) TouchPhase.Moved )
			{
				trig += 1;
				Vector2 deltaPosition = Input.GetTouch( (int) touchIndex ).deltaPosition;
				// A 500 px swipe moves the target one unit sideways; the wheel turns by the raw
				// pixels and the target yaws ten times that.
				Vector3 vector3 = new Vector3( (float) deltaPosition.x, 0, (float) deltaPosition.y ) / 500;
				position.x += vector3.x;
				eulerAngles.z -= deltaPosition.x;
				eulerAngles2.y -= deltaPosition.x * 10;
				// If the move would cross an obstacle, the position is clamped to it and both
				// rotations keep their current values.
				if ( trig > 2 )
				{
					if ( ! ( position.x >= leftObstacle.transform.position.x ) )
					{
						position.x = (float) leftObstacle.transform.position.x;
						eulerAngles = steeringwheel.transform.eulerAngles;
						eulerAngles2 = Target.transform.eulerAngles;
					}
					if ( ! ( position.x <= rightObstacle.transform.position.x ) )
					{
						position.x = (float) rightObstacle.transform.position.x;
						eulerAngles = steeringwheel.transform.eulerAngles;
						eulerAngles2 = Target.transform.eulerAngles;
					}
					if ( ! ( position.x > rightObstacle.transform.position.x ) )
					{
						if ( ! ( position.x < leftObstacle.transform.position.x ) )
						{
							Target.transform.position = position;
							Target.transform.eulerAngles = eulerAngles2;
							steeringwheel.transform.eulerAngles = eulerAngles;
						}
					}
				}
			}
		}
	}
	
	public virtual void Main()
	{
	}
	
	public controll()
	{
	}
	
}
