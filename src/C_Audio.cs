/*
 * Keeps one audio holder alive across scene loads and reachable through the static instance set in
 * Awake. f_LoadSound refills its start, end and menu clip lists for a locale, and f_PlayComposite
 * chains two clips on the same AudioSource through a coroutine.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DordeTia;

public class C_Audio : MonoBehaviour
{
	public AudioSource AudioSource;
	public List<AudioClip> ml_AudioStart = new List<AudioClip> ();
	public List<AudioClip> ml_AudioEnd = new List<AudioClip> ();
	public List<AudioClip> ml_AudioMenu = new List<AudioClip> ();
	public static C_Audio instance;
	// Use this for initialization
	void Awake ()
	{
		DontDestroyOnLoad (this);
		instance = this; 
	}

	public void f_LoadSound (CK_Locale.me_Local lang)
	{
		// Clearing first makes a language switch replace the clips rather than append; for PORT
		// the folders read are PORT/start, PORT/end and PORT/menu.
		ml_AudioStart.Clear ();
		ml_AudioEnd.Clear ();
		ml_AudioMenu.Clear ();
		CK_LoadData.f_LoadData (ml_AudioStart, lang.ToString () + "/start");
		CK_LoadData.f_LoadData (ml_AudioEnd, lang.ToString () + "/end");
		CK_LoadData.f_LoadData (ml_AudioMenu, lang.ToString () + "/menu");
	}

	public static AudioClip m_RoomName;

	public void f_LoadRoomChar (CK_Locale.me_Local lang, int roomCount)
	{
		m_RoomName=	CK_LoadData.f_LoadData<AudioClip> (lang.ToString () + "/" + roomCount);
	}


    public void f_PlayComposite (AudioClip one, AudioClip two)
    {
        StartCoroutine(c_PlayComposite(one, two));
    }

    private IEnumerator c_PlayComposite(AudioClip one, AudioClip two)
    {
        // Each wait lasts the seconds that CK_Audio.f_PlaySound returns, so the second clip starts
        // only after that delay.
        yield return new WaitForSeconds(CK_Audio.f_PlaySound(AudioSource, one));
        yield return new WaitForSeconds(CK_Audio.f_PlaySound(AudioSource, two));
    }
}
