// Stand-in for the Unity engine's colliders, renderers, animator, audio and camera. What a player
// would see or hear is written as one line of text.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;
	}

	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
		public int sortingOrder;
		public string sortingLayerName = "Default";
	}

	public class SpriteRenderer : Renderer
	{
		public Color color = new Color (1, 1, 1, 1);
	}

	public class TextMesh : Component
	{
		public string text;
	}

	/// <summary>Holds the parameters; a line is written when one changes value.</summary>
	public class Animator : Behaviour
	{
		internal readonly Dictionary<string, object> md_Parameters = new Dictionary<string, object> ();

		public void SetInteger (string name, int value)
		{
			f_Set (name, value);
		}

		public void SetBool (string name, bool value)
		{
			f_Set (name, value);
		}

		void f_Set (string parameter, object value)
		{
			if (md_Parameters.TryGetValue (parameter, out object old) && old.Equals (value))
				return;
			md_Parameters [parameter] = value;
			Engine.Write (name + " Animator " + parameter + " = " + value);
		}
	}

	public class AudioClip : Object
	{
		public float length { get; internal set; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public void Play ()
		{
			if (clip != null)
				Engine.Write (name + " plays " + clip.name);
		}

		public void Stop ()
		{
			if (clip != null)
				Engine.Write (name + " stops " + clip.name);
		}

		public void PlayOneShot (AudioClip clip)
		{
			Engine.Write (name + " plays " + clip.name + " once");
		}

		public static void PlayClipAtPoint (AudioClip clip, Vector3 position)
		{
			Engine.Write ("plays " + clip.name + " at " + position);
		}
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		/// <summary>The enabled camera of an active object tagged MainCamera.</summary>
		public static Camera main {
			get {
				foreach (GameObject o in Engine.Objects) {
					Camera c = o.GetComponent<Camera> ();
					if (c != null && c.enabled && o.activeInHierarchy && o.CompareTag ("MainCamera"))
						return c;
				}
				return null;
			}
		}

		/// <summary>The mouse position is in world units; the ray starts at the camera's z and looks along +z.</summary>
		public Ray ScreenPointToRay (Vector3 position)
		{
			return new Ray (new Vector3 (position.x, position.y, transform.position.z), new Vector3 (0, 0, 1));
		}
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray (Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
	}

	public static class Physics
	{
		/// <summary>
		/// Hits the nearest enabled box collider of an active object whose box (position + scale *
		/// center, scale * size) holds the ray's x and y, within maxDistance along +z.
		/// </summary>
		public static bool Raycast (Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit ();
			float nearest = float.MaxValue;
			foreach (GameObject o in Engine.Objects) {
				if (!o.activeInHierarchy)
					continue;
				foreach (BoxCollider box in o.components.FindAll (c => c is BoxCollider)) {
					Vector3 p = o.transform.position, s = o.transform.localScale;
					float distance = p.z + s.z * box.center.z - ray.origin.z;
					if (box.enabled && distance >= 0 && distance <= maxDistance && distance < nearest
						&& Math.Abs (p.x + s.x * box.center.x - ray.origin.x) <= Math.Abs (s.x * box.size.x) / 2
						&& Math.Abs (p.y + s.y * box.center.y - ray.origin.y) <= Math.Abs (s.y * box.size.y) / 2) {
						nearest = distance;
						hitInfo.collider = box;
					}
				}
			}
			return hitInfo.collider != null;
		}
	}
}
