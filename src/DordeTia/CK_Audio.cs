using UnityEngine;

namespace DordeTia
{
	public class CK_Audio
	{
		public static void f_PlaySound (AudioClip clip)
		{
			AudioSource.PlayClipAtPoint (clip, Vector3.zero);
		}

		/// <summary>
		/// Returns the clip's length, so a caller can wait for its end.
		/// </summary>
		public static float f_PlaySound (AudioSource source, AudioClip clip)
		{
			source.clip = clip;
			source.Play ();
			return clip.length;
		}

		public static void f_PlayOneShotSound (AudioSource source, AudioClip clip)
		{
			source.PlayOneShot (clip);
		}
	}
}
