/*
 * Marks this object's position in the Scene view with a yellow sphere of radius 0.01, drawn only
 * as an editor gizmo.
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
public class gizmos : MonoBehaviour
{
	public virtual void OnDrawGizmos()
	{
		Gizmos.color = Color.yellow;
		Gizmos.DrawSphere( transform.position, 0.01f );
	}
	
	public virtual void Main()
	{
	}
	
}
