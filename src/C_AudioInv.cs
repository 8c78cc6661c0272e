/*
 * Plays clips from an inspector list by index through the static Instance; callers pass fixed
 * indices such as 4 and 5, so the list must reach them or indexing throws.
 */
using UnityEngine;
using System.Collections.Generic;
using DordeTia;

public class C_AudioInv : MonoBehaviour
{
	public static C_AudioInv Instance;
	public List<AudioClip> ml_Sounds = new List<AudioClip> ();

	void Awake() {
		Instance = this;
	}

	public void f_PLaySound (int index) {
		DordeTia.CK_Audio.f_PlaySound (ml_Sounds [index]);
	}

	public void f_Erese () {
		Instance = null;
	}
}
