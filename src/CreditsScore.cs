/*
 * Keeps a score and a best score, showing both on this object's Text as "SCORE : credit/best".
 * Start loads the best from the PlayerPrefs key "High Score", and addcredit lifts the best
 * whenever the new credit passes it.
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
public class CreditsScore : MonoBehaviour
{
	public int credit;
	
	public int bestscore;
	
	public virtual void Start()
	{
		bestscore = (int) PlayerPrefs.GetInt( (String) "High Score" );
		((Text) ((Component) this).GetComponent( typeof(Text) )).text = "SCORE : " + credit + "/" + bestscore + "";
	}
	
	public virtual void addcredit( int prise )
	{
		credit += prise;
		if ( bestscore < credit )
		{
			bestscore = (int) credit;
		}
		// Saved on every add, even when the best did not change; decredit never saves and never
		// lowers the best.
		PlayerPrefs.SetInt( "High Score", bestscore );
		((Text) ((Component) this).GetComponent( typeof(Text) )).text = "SCORE : " + credit + "/" + bestscore + "";
	}
	
	public virtual void decredit( int prise )
	{
		credit -= prise;
		((Text) ((Component) this).GetComponent( typeof(Text) )).text = "SCORE : " + credit + "/" + bestscore + "";
	}
	
	public virtual void Main()
	{
	}
	
	public CreditsScore()
	{
		bestscore = 0;
	}
	
}
