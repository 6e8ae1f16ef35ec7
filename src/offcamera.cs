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
	/// <summary>
	/// Flips the camera on or off on each call, so an even number of calls leaves it as it was.
	/// </summary>
	public virtual void OffCamera()
	{
		((Behaviour) ((Component) ((Component) this).transform).GetComponent<Camera>()).enabled = (bool) ! ((Behaviour) ((Component) ((Component) this).transform).GetComponent<Camera>()).enabled;
	}
	
	public virtual void Main()
	{
	}
	
}
