// A plain stand-in for the Unity engine and the UnityScript and Boo runtimes, written for this project so that
// the game's scripts build and run without Unity; it is not Unity's code, and holds only what the game,
// its example and its tests call. Transforms keep world positions and Euler angles alone (no hierarchy).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine.Video { }
namespace UnityEngine.Networking { }
namespace UnityEngine.EventSystems { }
namespace UnityEngine.SceneManagement { }

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		public static IEnumerator GetEnumerator( object obj ) => ( (IEnumerable) obj ).GetEnumerator();

		// Writes a changed value-type item back to its collection; the game walks transforms only, so nothing is written.
		public static void Update( IEnumerator iterator, object item ) { }
	}
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static object Coerce( object value, Type type ) => type.IsInstanceOfType( value ) ? value : Convert.ChangeType( value, type );
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text;
	}
}

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static implicit operator bool( Object obj ) => obj != null;

		public static T Instantiate<T>( T original, Vector3 position, Quaternion rotation ) where T : Object
		{
			GameObject from = original as GameObject;
			GameObject copy = new GameObject( from.name + "(Clone)" ) { tag = from.tag };
			foreach ( Component component in from.components.Where( c => !( c is Transform ) ) ) {
				Component clone = (Component) component.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add( clone );
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy as T;
		}

		// Takes the object out of the scene and its parent at once, with its children.
		public static void Destroy( Object obj )
		{
			GameObject gameObject = (GameObject) obj;
			GameObject.scene.Remove( gameObject );
			gameObject.transform.parent = null;
			foreach ( Transform child in gameObject.transform.Cast<Transform>().ToArray() ) Destroy( child.gameObject );
		}
	}

	public class GameObject : Object
	{
		// Every object made and not destroyed, in the order made; the host clears it to load a new scene.
		public static List<GameObject> scene = new List<GameObject>();

		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		public List<Component> components = new List<Component>();

		public GameObject( string name )
		{
			this.name = name;
			scene.Add( this );
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add( component );
			return component;
		}

		public Component GetComponent( Type type ) => components.Find( type.IsInstanceOfType );

		public T GetComponent<T>() where T : Component => (T) GetComponent( typeof(T) );

		public void SetActive( bool value ) { activeSelf = value; }

		public static GameObject Find( string name ) => scene.Find( o => o.activeSelf && o.name == name );
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform => gameObject.transform;

		public Component GetComponent( Type type ) => gameObject.GetComponent( type );

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour { }

	public class Collider : Component { }

	public class Transform : Component, IEnumerable
	{
		public Vector3 position;
		Vector3 angles;
		Transform up;
		readonly List<Transform> children = new List<Transform>();

		// Degrees, each kept in 0..360.
		public Vector3 eulerAngles
		{
			get => angles;
			set => angles = new Vector3( Wrap( value.x ), Wrap( value.y ), Wrap( value.z ) );
		}

		static float Wrap( float degrees ) => ( degrees % 360 + 360 ) % 360;

		public Quaternion rotation
		{
			get => new Quaternion { eulerAngles = angles };
			set => eulerAngles = value.eulerAngles;
		}

		public Transform parent
		{
			get => up;
			set { up?.children.Remove( this ); up = value; value?.children.Add( this ); }
		}

		public IEnumerator GetEnumerator() => children.GetEnumerator();

		public void Rotate( Vector3 eulers ) { eulerAngles = angles + eulers; }

		// Sets yaw and pitch so that the forward axis (z) points at the target.
		public void LookAt( Transform target )
		{
			Vector3 d = target.position - position;
			eulerAngles = new Vector3( (float) ( Math.Atan2( -d.y, Math.Sqrt( d.x * d.x + d.z * d.z ) ) * 180 / Math.PI ), (float) ( Math.Atan2( d.x, d.z ) * 180 / Math.PI ), 0 );
		}

		// Turns v by Euler angles e, z first, then x, then y; back undoes it.
		internal static Vector3 Turn( Vector3 v, Vector3 e, bool back )
		{
			float[] p = { v.x, v.y, v.z }, a = { e.x, e.y, e.z };
			foreach ( int i in back ? new[] { 1, 0, 2 } : new[] { 2, 0, 1 } ) {
				double r = a[i] * Math.PI / 180 * ( back ? -1 : 1 ), c = Math.Cos( r ), s = Math.Sin( r );
				int j = ( i + 1 ) % 3, k = ( i + 2 ) % 3;
				float pj = p[j];
				p[j] = (float) ( pj * c - p[k] * s );
				p[k] = (float) ( pj * s + p[k] * c );
			}
			return new Vector3( p[0], p[1], p[2] );
		}
	}

	// A perspective camera with a 60 degree field of view on a square viewport.
	public class Camera : Behaviour
	{
		const float tan30 = 0.57735f;

		public Vector3 WorldToViewportPoint( Vector3 position )
		{
			Vector3 p = Transform.Turn( position - transform.position, transform.eulerAngles, true );
			return new Vector3( p.x / ( 2 * p.z * tan30 ) + 0.5f, p.y / ( 2 * p.z * tan30 ) + 0.5f, p.z );
		}

		public Vector3 ViewportToWorldPoint( Vector3 position )
		{
			Vector3 p = new Vector3( ( position.x - 0.5f ) * 2 * position.z * tan30, ( position.y - 0.5f ) * 2 * position.z * tan30, position.z );
			return transform.position + Transform.Turn( p, transform.eulerAngles, false );
		}
	}

	// Holds its Euler angles alone.
	public struct Quaternion
	{
		public Vector3 eulerAngles;
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3( float x, float y, float z ) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero => new Vector3( 0, 0, 0 );
		public static Vector3 left => new Vector3( -1, 0, 0 );
		public static Vector3 down => new Vector3( 0, -1, 0 );

		public static Vector3 operator +( Vector3 a, Vector3 b ) => new Vector3( a.x + b.x, a.y + b.y, a.z + b.z );
		public static Vector3 operator -( Vector3 a, Vector3 b ) => new Vector3( a.x - b.x, a.y - b.y, a.z - b.z );
		public static Vector3 operator *( Vector3 a, float d ) => new Vector3( a.x * d, a.y * d, a.z * d );

		// A critically damped spring over one frame of Time.deltaTime that reaches the target in about smoothTime.
		public static Vector3 SmoothDamp( Vector3 current, Vector3 target, ref Vector3 currentVelocity, float smoothTime )
		{
			float omega = 2 / smoothTime, x = omega * Time.deltaTime;
			float decay = 1 / ( 1 + x + 0.48f * x * x + 0.235f * x * x * x );
			Vector3 change = current - target;
			Vector3 temp = ( currentVelocity + change * omega ) * Time.deltaTime;
			currentVelocity = ( currentVelocity - temp * omega ) * decay;
			return target + ( change + temp ) * decay;
		}

		public override string ToString() => $"({x:0.###}, {y:0.###}, {z:0.###})";
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2( float x, float y ) { this.x = x; this.y = y; }
	}

	public struct Color
	{
		public float r, g, b, a;

		public static Color yellow => new Color { r = 1, g = 0.92f, b = 0.016f, a = 1 };

		public override string ToString() => $"RGBA({r}, {g}, {b}, {a})";
	}

	public enum TouchPhase { Began, Moved }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 deltaPosition;
	}

	// The host sets both.
	public static class Input
	{
		public static Touch[] touches = new Touch[0];

		public static Touch GetTouch( int index ) => touches[index];
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static int Range( int min, int max ) => random.Next( min, max );
	}

	// Keeps its ints as "key=value" lines in a plain text file in the working folder.
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";

		static string[] Lines() => File.Exists( file ) ? File.ReadAllLines( file ) : new string[0];

		public static int GetInt( string key )
		{
			string line = Lines().FirstOrDefault( l => l.StartsWith( key + "=" ) );
			return line == null ? 0 : int.Parse( line.Substring( key.Length + 1 ) );
		}

		public static void SetInt( string key, int value )
		{
			File.WriteAllLines( file, Lines().Where( l => !l.StartsWith( key + "=" ) ).Append( key + "=" + value ) );
		}

		public static void DeleteAll() { File.Delete( file ); }
	}

	// Stands in for the editor's drawing: each shape is written as a line to the console.
	public static class Gizmos
	{
		public static Color color;

		public static void DrawSphere( Vector3 center, float radius )
		{
			Console.WriteLine( "gizmo: sphere " + color + " at " + center + " radius " + radius );
		}
	}
}
