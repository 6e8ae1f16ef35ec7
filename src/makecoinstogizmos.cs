/*
 * At start, places one copy of the coin prefab at each child of subGizmos. Each copy takes this
 * object's rotation with z set to 90 degrees and is parented to this object. The marker object
 * subGizmos is then destroyed.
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
public class makecoinstogizmos : MonoBehaviour
{
	public GameObject coin;
	
	public GameObject subGizmos;
	
	public virtual void Start()
	{
		{
			IEnumerator iterator = UnityRuntimeServices.GetEnumerator( subGizmos.transform );
			try {
				while ( iterator.MoveNext() ) {
					object i = (object) iterator.Current;
					{
						{
							if ( ! ( i is Transform ) ) {
								i = RuntimeServices.Coerce( i, typeof(Transform) );
							}
						}
						
						Transform item = (Transform) i;
						GameObject newCoin = Instantiate( coin, item.position, transform.rotation );
						UnityRuntimeServices.Update( iterator, item );
						Quaternion rotation = newCoin.transform.rotation;
						Vector3 eulerAngles = rotation.eulerAngles;
						// Only z is overwritten; x and y keep the angles taken from this object's
						// rotation.
						eulerAngles.z = 90;
						rotation.eulerAngles = eulerAngles;
						newCoin.transform.rotation = rotation;
						newCoin.transform.parent = transform;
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
		
		// The coins are parented to this object, not to subGizmos, so destroying the markers
		// leaves them in place.
		UnityEngine.Object.Destroy( subGizmos );
	}
	
	public virtual void Main()
	{
	}
	
}
