/*
 * Hides every object in zone whenever any collider enters this trigger. If that collider is tagged
 * Player, it then shows one zone picked at random.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine.UI;
using UnityEngine.Video;
using UnityEngine.Networking;
using UnityEngine.EventSystems;

[Serializable]
public class nextOgrajdenie : MonoBehaviour
{
	public GameObject[] zone;
	
	public virtual void OnTriggerEnter( Collider other )
	{
		{
			IEnumerator iterator = zone.GetEnumerator();
			try {
				while ( iterator.MoveNext() ) {
					object i = iterator.Current;
					{
						{
							if ( ! ( i is GameObject ) ) {
								i = RuntimeServices.Coerce( i, typeof(GameObject) );
							}
						}
						
						GameObject item = (GameObject) i;
						// All zones are hidden before any is shown, so a player entry leaves just
						// one of them active.
						item.SetActive( false );
					}
				}
			}
			finally {
				IDisposable disposable = iterator as IDisposable;
				if ( disposable != null ) {
					disposable.Dispose();
				}
			}
		}
		
		if ( other.gameObject.tag == (String) "Player" )
		{
			// Range gives 0 to Length-1, so any zone can be picked.
			int zoneIndex = UnityEngine.Random.Range( 0, zone.Length );
			// With an empty array, Range(0, 0) gives 0, which this check rejects, so nothing is
			// shown.
			if ( zoneIndex < zone.Length )
			{
				zone[zoneIndex].SetActive( true );
			}
		}
	}
	
	public virtual void Main()
	{
	}
	
}
