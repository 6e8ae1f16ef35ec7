/*
 * Toggles this object's Camera on or off each time OffCamera is called, by flipping its current
 * enabled state.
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
public class offcamera : MonoBehaviour
{
	public virtual void OffCamera()
	{
		GetComponent<Camera>().enabled = ! GetComponent<Camera>().enabled;
	}
	
	public virtual void Main()
	{
	}
	
}
