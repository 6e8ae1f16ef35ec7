/*
 * Holds a lap count and shows it on this object's Text as "LAPS : n". addcredit and decredit
 * change the count by the given amount and redraw it. Start only redraws, so calling it after
 * setting laps directly refreshes the label.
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
public class LapsText : MonoBehaviour
{
	public int laps;
	
	public virtual void Start()
	{
		((Text) ((Component) this).GetComponent( typeof(Text) )).text = "LAPS : " + laps + "";
	}
	
	public virtual void addcredit( int prise )
	{
		laps += prise;
		((Text) ((Component) this).GetComponent( typeof(Text) )).text = "LAPS : " + laps + "";
	}
	
	public virtual void decredit( int prise )
	{
		laps -= prise;
		((Text) ((Component) this).GetComponent( typeof(Text) )).text = "LAPS : " + laps + "";
	}
	
	public virtual void Main()
	{
	}
	
}
