/*
 * Steers the Target sideways from touch drags while stoping is false, and turns a steering wheel
 * and the Target's heading with each drag. Each moved touch shifts x by the horizontal drag
 * divided by 500. A change is applied only after more than two moved events since a touch began. x
 * is clamped between the left and right obstacle objects.
 */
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
	
	/// <summary>
	/// Counts moved events since the last touch began; one counter is shared by all touches.
	/// </summary>
	private int moveCount;
	
	public virtual void Update()
	{
		if (stoping) return;
		
		int touchIndex;

		for ( touchIndex = 0; touchIndex < Input.touches.Length; touchIndex++ ) {
			// This line will executed for each  touch
			if ( Input.touches[touchIndex].phase == TouchPhase.Began )
			{
				moveCount = 0;
			}
			Vector3 position = Target.transform.position;
			Vector3 wheelAngles = steeringwheel.transform.eulerAngles;
			Vector3 targetAngles = Target.transform.eulerAngles;
			if ( Input.GetTouch( touchIndex ).phase == TouchPhase.Moved )
			{
				moveCount += 1;
				Vector2 deltaPosition = Input.GetTouch( touchIndex ).deltaPosition;
				// Example: a 50 pixel drag moves x by 0.1, turns the wheel by -50 degrees on z and
				// turns the Target by -500 degrees on y.
				position.x += deltaPosition.x / 500;
				wheelAngles.z -= deltaPosition.x;
				targetAngles.y -= deltaPosition.x * 10;
				// The first two moved events after a touch begins change nothing.
				if ( moveCount > 2 )
				{
					if ( ! ( position.x >= leftObstacle.transform.position.x ) )
					{
						// At a limit x is pinned and both angle sets fall back to their current
						// values, so neither the wheel nor the heading turns while blocked.
						position.x = leftObstacle.transform.position.x;
						wheelAngles = steeringwheel.transform.eulerAngles;
						targetAngles = Target.transform.eulerAngles;
					}
					if ( ! ( position.x <= rightObstacle.transform.position.x ) )
					{
						position.x = rightObstacle.transform.position.x;
						wheelAngles = steeringwheel.transform.eulerAngles;
						targetAngles = Target.transform.eulerAngles;
					}
					if ( ! ( position.x > rightObstacle.transform.position.x ) )
					{
						if ( ! ( position.x < leftObstacle.transform.position.x ) )
						{
							Target.transform.position = position;
							Target.transform.eulerAngles = targetAngles;
							steeringwheel.transform.eulerAngles = wheelAngles;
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
