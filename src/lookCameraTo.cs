/*
 * Turns this object every frame so its forward axis points at the target transform.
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
public class lookCameraTo : MonoBehaviour
{
	public Transform target;
	
	public virtual void Update()
	{
		transform.LookAt( target );
	}
	
	public virtual void Main()
	{
	}
	
}
