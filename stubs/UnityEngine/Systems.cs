// Stand-in for the Unity engine's input, time, application, player preferences and resources.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum KeyCode
	{
		None,
		Escape
	}

	public enum SystemLanguage
	{
		Belarusian,
		Chinese,
		Czech,
		Dutch,
		English,
		French,
		German,
		Greek,
		Italian,
		Polish,
		Portuguese,
		Russian,
		Spanish,
		Ukrainian,
		Unknown
	}

	public static class Input
	{
		/// <summary>In world units here.</summary>
		public static Vector3 mousePosition {
			get { return Engine.MousePosition; }
		}

		/// <summary>
		/// Only button 0 can report a press or release here; Unity also reports the right and
		/// middle buttons.
		/// </summary>
		public static bool GetMouseButtonDown (int button)
		{
			return button == 0 && Engine.MouseDown;
		}

		public static bool GetMouseButtonUp (int button)
		{
			return button == 0 && Engine.MouseUp;
		}

		public static bool GetKeyDown (KeyCode key)
		{
			return Engine.KeyDown == key;
		}
	}

	public static class Time
	{
		public static float deltaTime {
			get { return Engine.FrameTime; }
		}

		public static float time {
			get { return Engine.Frame * Engine.FrameTime; }
		}
	}

	public static class Application
	{
		/// <summary>The language of the current UI culture, Unknown when SystemLanguage does not name it.</summary>
		public static SystemLanguage systemLanguage {
			get {
				CultureInfo culture = CultureInfo.CurrentUICulture;
				while (!culture.IsNeutralCulture && culture.Parent != CultureInfo.InvariantCulture)
					culture = culture.Parent;
				return Enum.TryParse (culture.EnglishName.Split (' ') [0], out SystemLanguage language) ? language : SystemLanguage.Unknown;
			}
		}

		/// <summary>The level loads at the end of the frame.</summary>
		public static void LoadLevel (int index)
		{
			Engine.PendingLevel = index;
		}

		/// <summary>
		/// Writes a line and sets Engine.HasQuit; Unity closes the running player instead, and
		/// ignores the call in the editor.
		/// </summary>
		public static void Quit ()
		{
			Engine.Write ("quits");
			Engine.HasQuit = true;
		}

		/// <summary>
		/// Only writes the address to the output, whereas Unity hands it to the system to open.
		/// </summary>
		public static void OpenURL (string url)
		{
			Engine.Write ("opens " + url);
		}
	}

	/// <summary>Kept as key=value lines in a file beside the program, so values last across runs.</summary>
	public static class PlayerPrefs
	{
		public static readonly string Path = System.IO.Path.Combine (AppContext.BaseDirectory, "PlayerPrefs.txt");

		static Dictionary<string, int> f_Read ()
		{
			if (!File.Exists (Path))
				return new Dictionary<string, int> ();
			return File.ReadAllLines (Path).Select (l => l.Split ('=')).ToDictionary (p => p [0], p => int.Parse (p [1]));
		}

		public static bool HasKey (string key)
		{
			return f_Read ().ContainsKey (key);
		}

		public static int GetInt (string key)
		{
			return f_Read ().TryGetValue (key, out int value) ? value : 0;
		}

		public static void SetInt (string key, int value)
		{
			Dictionary<string, int> values = f_Read ();
			values [key] = value;
			File.WriteAllLines (Path, values.Select (p => p.Key + "=" + p.Value));
		}
	}

	/// <summary>Reads the files under Resources beside the program; an object is named by its path there, without extension.</summary>
	public static class Resources
	{
		static readonly string ms_Root = Path.Combine (AppContext.BaseDirectory, "Resources");

		static T f_Make<T> (string file) where T : Object
		{
			T asset = (T)Activator.CreateInstance (typeof (T));
			string path = Path.GetRelativePath (ms_Root, file);
			asset.name = Path.Combine (Path.GetDirectoryName (path), Path.GetFileNameWithoutExtension (path)).Replace ('\\', '/');
			return asset;
		}

		public static T Load<T> (string path) where T : Object
		{
			string folder = Path.Combine (ms_Root, Path.GetDirectoryName (path));
			string file = Directory.Exists (folder) ? Directory.GetFiles (folder, Path.GetFileName (path) + ".*").FirstOrDefault () : null;
			return file == null ? null : f_Make<T> (file);
		}

		public static T[] LoadAll<T> (string path) where T : Object
		{
			string folder = Path.Combine (ms_Root, path);
			if (!Directory.Exists (folder))
				return new T[0];
			return Directory.GetFiles (folder, "*", SearchOption.AllDirectories).OrderBy (f => f).Select (f => f_Make<T> (f)).ToArray ();
		}
	}

	public class WaitForSeconds
	{
		internal float m_Seconds;

		public WaitForSeconds (float seconds)
		{
			m_Seconds = seconds;
		}
	}
}
