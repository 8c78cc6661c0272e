// Stand-in for the host part of the Unity engine, which can't run here: the frame loop, level
// loading and the text that stands for the screen and the speakers. Not a Unity class; the example
// drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo ("Example")]

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 0.02f;
		public static TextWriter Output = Console.Out;
		public static bool HasQuit;
		internal static readonly List<GameObject> Objects = new List<GameObject> ();
		internal static int Frame;
		internal static Vector3 MousePosition;
		internal static bool MouseDown, MouseUp;
		internal static KeyCode KeyDown;
		internal static int PendingLevel = -1;
		static Action<int> ms_BuildLevel;
		static readonly List<Routine> ml_Routines = new List<Routine> ();
		static readonly Dictionary<(Type, string), MethodInfo> md_Methods = new Dictionary<(Type, string), MethodInfo> ();

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public string method;
			public float time;
			public int frame;
		}

		/// <summary>Starts the game: clears the engine's state and loads level 0.</summary>
		public static void Start (TextWriter output, Action<int> buildLevel)
		{
			Output = output;
			ms_BuildLevel = buildLevel;
			HasQuit = false;
			Objects.Clear ();
			ml_Routines.Clear ();
			Frame = 0;
			KeyDown = KeyCode.None;
			MouseDown = MouseUp = false;
			Load (0);
		}

		public static void Write (string line)
		{
			Output.WriteLine (line);
		}

		public static GameObject Find (string name)
		{
			// Unlike Unity's GameObject.Find, which returns only active objects, this gives an
			// inactive object of that name when no active one matches.
			return Objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy) ?? Objects.FirstOrDefault (o => o.name == name);
		}

		public static void Press (Vector3 position)
		{
			MousePosition = position;
			MouseDown = true;
		}

		public static void Release ()
		{
			MouseUp = true;
		}

		public static void PressKey (KeyCode key)
		{
			KeyDown = key;
		}

		/// <summary>Calls a method by name on the component, as an animation event does.</summary>
		public static bool Call (MonoBehaviour owner, string method, params object[] args)
		{
			// Only methods whose parameters are all int are matched, and the first of that name
			// and count is taken; Unity's animation events can also pass a float, string or
			// object.
			MethodInfo m = owner.GetType ().GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault (x => x.Name == method && x.GetParameters ().Length == args.Length
					&& x.GetParameters ().All (p => p.ParameterType == typeof (int)));
			f_Invoke (owner, m, args);
			return m != null;
		}

		static void f_Message (MonoBehaviour owner, string method)
		{
			var key = (owner.GetType (), method);
			if (!md_Methods.TryGetValue (key, out MethodInfo m))
				md_Methods [key] = m = owner.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			f_Invoke (owner, m, new object[0]);
		}

		static void f_Invoke (MonoBehaviour owner, MethodInfo m, object[] args)
		{
			try {
				m?.Invoke (owner, args);
			} catch (TargetInvocationException e) {
				f_Error (owner, m.Name, e.InnerException);
			}
		}

		static void f_Error (MonoBehaviour owner, string method, Exception e)
		{
			Write (e.GetType ().Name + " in " + owner.GetType ().Name + "." + method + ": " + e.Message);
		}

		internal static void Invoke (MonoBehaviour owner, string method, float delay)
		{
			ml_Routines.Add (new Routine { owner = owner, method = method, time = Time.time + delay });
		}

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator steps)
		{
			if (!owner.gameObject.activeInHierarchy) {
				Write ("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				return;
			}
			var r = new Routine { owner = owner, steps = steps };
			ml_Routines.Add (r);
			f_Step (r);
		}

		static void f_Step (Routine r)
		{
			bool more;
			try {
				more = r.steps.MoveNext ();
			} catch (Exception e) {
				f_Error (r.owner, "coroutine", e);
				more = false;
			}
			if (!more) {
				ml_Routines.Remove (r);
				return;
			}
			r.frame = Frame + 1;
			r.time = r.steps.Current is WaitForSeconds w ? Time.time + w.m_Seconds : 0;
		}

		static List<MonoBehaviour> f_Behaviours ()
		{
			return Objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();
		}

		static void f_Awake ()
		{
			foreach (MonoBehaviour b in f_Behaviours ().Where (b => !b.m_Awoken)) {
				b.m_Awoken = true;
				f_Message (b, "Awake");
			}
		}

		/// <summary>
		/// One frame: Awake of newly active objects, Start, Update, the animation events given, due
		/// Invokes and coroutines, LateUpdate, then a pending level load.
		/// </summary>
		public static void Step (Action events = null)
		{
			f_Awake ();
			foreach (MonoBehaviour b in f_Behaviours ().Where (b => b.enabled && !b.m_Started)) {
				b.m_Started = true;
				f_Message (b, "Start");
			}
			foreach (MonoBehaviour b in f_Behaviours ())
				if (b.enabled && b.m_Started && b.gameObject.activeInHierarchy)
					f_Message (b, "Update");
			events?.Invoke ();
			foreach (Routine r in ml_Routines.ToList ()) {
				if (!ml_Routines.Contains (r) || r.owner.gameObject.m_Destroyed)
					continue;
				if (r.method != null) {
					if (r.time <= Time.time) {
						ml_Routines.Remove (r);
						f_Message (r.owner, r.method);
					}
				} else if (!r.owner.gameObject.activeInHierarchy) {
					ml_Routines.Remove (r);
				} else if (r.frame <= Frame && r.time <= Time.time) {
					f_Step (r);
				}
			}
			foreach (MonoBehaviour b in f_Behaviours ())
				if (b.enabled && b.m_Started && b.gameObject.activeInHierarchy)
					f_Message (b, "LateUpdate");
			Frame++;
			MouseDown = MouseUp = false;
			KeyDown = KeyCode.None;
			if (PendingLevel >= 0)
				Load (PendingLevel);
		}

		/// <summary>Every object that was not given to DontDestroyOnLoad goes, with its Invokes and coroutines.</summary>
		static void Load (int level)
		{
			PendingLevel = -1;
			foreach (GameObject o in Objects.Where (o => !o.f_Root ().m_Kept))
				o.m_Destroyed = true;
			Objects.RemoveAll (o => o.m_Destroyed);
			ml_Routines.RemoveAll (r => r.owner.gameObject.m_Destroyed);
			Write ("level " + level + " loads");
			ms_BuildLevel (level);
			// Awake runs here only after the whole level is built, so it already sees every field
			// the builder set; Unity calls Awake inside AddComponent on an active object, before
			// such fields are set.
			f_Awake ();
		}
	}
}
