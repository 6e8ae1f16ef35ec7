/*
 * Spins this object about the negative x axis at 100 degrees per second, scaled by frame time.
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
public class coinsTimer : MonoBehaviour
{
	public virtual void Update()
	{
		transform.Rotate( Vector3.left * Time.deltaTime * 100 );
	}
	
	public virtual void Main()
	{
	}
}
