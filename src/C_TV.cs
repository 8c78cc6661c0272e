/*
 * Holds one AudioSource behind a static handle and swaps and restarts its clip on each f_SetSound
 * call.
 */
using UnityEngine;
using DordeTia;


public class C_TV : MonoBehaviour
{
	public AudioSource susource;

	public static C_TV instance;

	void Awake() {
		instance = this;
	}
	public void f_SetSound (AudioClip clip)
	{
		susource.clip = clip;
		susource.Play ();
	}
}
