// Stand-in for the Unity engine's objects and components (only what src/ and the example use).
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Unlike Unity, SetActive below writes a line to the engine output whenever the value actually
	/// changes.
	/// </summary>
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>Keeps the target's root object, with its children, when a level loads.</summary>
		public static void DontDestroyOnLoad (Object target)
		{
			GameObject o = target as GameObject ?? ((Component)target).gameObject;
			o.f_Root ().m_Kept = true;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component> ();
		internal bool m_Kept, m_Destroyed;
		internal bool m_Active = true;

		public GameObject (string name)
		{
			this.name = name;
			AddComponent<Transform> ();
			Engine.Objects.Add (this);
		}

		public Transform transform {
			get { return (Transform)components [0]; }
		}

		public bool activeInHierarchy {
			get { return m_Active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			if (value != m_Active)
				Engine.Write (name + (value ? " is active" : " is inactive"));
			m_Active = value;
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T[] GetComponents<T> ()
		{
			return components.OfType<T> ().ToArray ();
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public bool CompareTag (string value)
		{
			return tag == value;
		}

		internal GameObject f_Root ()
		{
			return transform.parent == null ? this : transform.parent.gameObject.f_Root ();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}

		public bool CompareTag (string value)
		{
			return gameObject.CompareTag (value);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool m_Awoken, m_Started;

		public static void print (object message)
		{
			Engine.Write (message == null ? "Null" : message.ToString ());
		}

		public void Invoke (string methodName, float time)
		{
			Engine.Invoke (this, methodName, time);
		}

		public void StartCoroutine (IEnumerator routine)
		{
			Engine.StartCoroutine (this, routine);
		}
	}

	/// <summary>A child's position follows its parent's. No rotation.</summary>
	public class Transform : Component
	{
		public Vector3 localScale = Vector3.one;
		Vector3 m_Local;

		public Transform parent { get; private set; }

		/// <summary>
		/// A parent's localScale is not applied to the child's offset, unlike Unity, where a scaled
		/// parent also scales its children's world positions.
		/// </summary>
		public Vector3 position {
			get { return parent == null ? m_Local : parent.position + m_Local; }
			set { m_Local = parent == null ? value : value - parent.position; }
		}

		public void SetParent (Transform value)
		{
			Vector3 world = position;
			parent = value;
			position = world;
		}
	}

	public class RectTransform : Transform
	{
		public Vector3 anchoredPosition3D;
	}
}
