using UnityEngine;
using System.Collections.Generic;

namespace DordeTia
{
	public class CK_LoadData
	{
		/// <summary>
		/// Adds every clip under the Resources folder to the list.
		/// </summary>
		public static void f_LoadData (List<AudioClip> list, string folder)
		{
			list.AddRange (Resources.LoadAll<AudioClip> (folder));
		}

		/// <summary>
		/// Null when nothing lies at that Resources path.
		/// </summary>
		public static T f_LoadData<T> (string path) where T : Object
		{
			return Resources.Load<T> (path);
		}
	}
}
