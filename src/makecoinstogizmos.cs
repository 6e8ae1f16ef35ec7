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
	
	/// <summary>
	/// Puts a coin at each child of subGizmos, tilted 90 degrees about z and parented here, then
	/// destroys the markers.
	/// </summary>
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
						// Position comes from the marker, but rotation comes from this object, not
						// from the marker.
						GameObject gameObject = (GameObject) UnityEngine.Object.Instantiate( coin, ((Component) item).transform.position, ((Component) this).transform.rotation ) as GameObject;
						UnityRuntimeServices.Update( iterator, item );
						int angle = (int) 90;
						Quaternion rotation = gameObject.transform.rotation;
						Vector3 eulerAngles = rotation.eulerAngles;
						eulerAngles.z = (float) angle;
						rotation.eulerAngles = eulerAngles;
						gameObject.transform.rotation = rotation;
						gameObject.transform.parent = ((Component) this).transform;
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
		
		// Destroy runs after the loop ends, so the child list is not changed while it is being
		// walked.
		UnityEngine.Object.Destroy( subGizmos );
	}
	
	public virtual void Main()
	{
	}
	
}
