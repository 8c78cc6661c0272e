using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Runs the example as a user would: one launch reads the commands and returns what it printed.
/// </summary>
public static class C_Play
{
	/// <summary>
	/// A first launch: no stored preferences, an English system.
	/// </summary>
	public static string f_Play (params string[] commands)
	{
		File.Delete (PlayerPrefs.Path);
		CultureInfo.CurrentUICulture = new CultureInfo ("en-US");
		return f_Launch (commands);
	}

	/// <summary>
	/// A new launch: the scripts' statics start afresh, as in a new process; stored preferences stay.
	/// </summary>
	public static string f_Launch (params string[] commands)
	{
		foreach (Type type in typeof (C_Start).Assembly.GetTypes ().Where (t => t.IsSubclassOf (typeof (MonoBehaviour)))) {
			foreach (FieldInfo field in type.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where (f => !f.IsLiteral && !f.IsInitOnly)) {
				if (field.GetValue (null) is IDictionary values)
					values.Clear ();
				else
					field.SetValue (null, field.FieldType.IsValueType ? Activator.CreateInstance (field.FieldType) : null);
			}
		}
		StringWriter output = new StringWriter ();
		Program.Run (new StringReader (string.Join ("\n", commands)), output);
		return output.ToString ();
	}

	/// <summary>
	/// From the start to the menu's scene windows.
	/// </summary>
	public static readonly string[] ms_ToWindows = { "wait 3", "tap play", "wait 5" };

	public static string[] f_With (params string[][] parts)
	{
		return parts.SelectMany (p => p).ToArray ();
	}
}
