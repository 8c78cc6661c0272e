/*
 * Runs the bedtime room: Start logs the screen, records the start time, loads the scene's locale
 * clip and plays a random start clip. Each frame, a mouse press raycasts for a GameItem-tagged
 * collider and the release dispatches that item's kind, so a tap counts on the item first pressed
 * wherever the pointer is released. Toys and kids trigger animations, the beds send each kid
 * walking, and the lamp ends the scene once both beds were used.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DordeTia;
using DarkTonic.MasterAudio;


public class C_Game3_BadRoom : MonoBehaviour
{
	public List<C_CharG3> ml_Kids = new List<C_CharG3> ();
	public GameObject ms_Dark;
	C_GameItem mc_GameItem;

	//Динамика

	public Vector3 m_StairsUpPeppa;
	public Vector3 m_PeppaGoBad;
	public C_CharG3 mc_Peppa;
	public C_CharG3 mc_George;
	public Vector3 m_GoergeGoBad;
	Vector3 destCam = new Vector3 (1.81f, -0.34f, -10);
	AudioClip m_auClip;
	bool m_TimeToSleep;
	// Use this for initialization
	void Start ()
	{
        GoogleAnalytics.Instance.LogScreen("game");
		m_time = Time.time;
		CK_Locale.me_Local lang = (CK_Locale.me_Local) C_Lang.curentLangCount;
		// The clip path is the locale name, a slash and the current scene key, loaded once here
		// for the lamp's ending.
		m_auClip = CK_LoadData.f_LoadData<AudioClip> (lang.ToString () + "/" + C_MainMenu.m_CurentKeyScene.ToString ());
		// Random.Range with integers excludes the maximum, so the index is always valid unless the
		// list is empty.
		CK_Audio.f_PlayOneShotSound (C_Audio.instance.AudioSource, C_Audio.instance.ml_AudioStart [Random.Range (0, C_Audio.instance.ml_AudioStart.Count)]);
	}

	// Update is called once per frame
	void Update ()
	{
		f_Click ();
		f_TimeToSleep ();
	}

	void f_Click ()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// Escape leaves this scene for build index 1.
			Application.LoadLevel(1);
		}
		if (Input.GetMouseButtonDown (0)) {
            
			f_GetItem ();
		}
		if (Input.GetMouseButtonUp (0)) {
			if (mc_GameItem != null) {
				f_ButClick (mc_GameItem.f_GetType ());

				// Cleared only after dispatch, because the bedpepa case reads mc_GameItem to
				// disable its collider.
				mc_GameItem = null;
			}
		}
	}



	void f_GetItem ()
	{
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		RaycastHit hit;

		if (Physics.Raycast (ray, out hit, 500)) {
			if (hit.collider.CompareTag ("GameItem")) {
                
				mc_GameItem = hit.collider.GetComponent<C_GameItem> ();
			}
		}
	}

	bool inbadG;
	bool inBadP;

	void f_ButClick (C_Enums.GameItem me_But)
	{
       
		switch (me_But) {
		case C_Enums.GameItem.bear:
			mc_Peppa.f_SetAnimation (0);
			break;
		case C_Enums.GameItem.dino:
			mc_George.f_SetAnimation (0);
			break;
		case C_Enums.GameItem.peppa:
                print("pepa");
			if (m_TimeToSleep) {
				mc_Peppa.f_SetAnimation (3);
			} else {
				// Integer Random.Range(1, 3) yields 1 or 2; after the 15-second mark the kids get
				// animation 3 instead.
				mc_Peppa.f_SetAnimation (Random.Range (1, 3));
			}
			break;
		case C_Enums.GameItem.georg:
			if (m_TimeToSleep) {
				mc_George.f_SetAnimation (3);
			} else {
				mc_George.f_SetAnimation (Random.Range (1, 3));
			}
			break;
		case C_Enums.GameItem.bedpepa:
			C_AudioInv.Instance.f_PLaySound(4);
			// Turning off the bed's collider stops a second tap from restarting Peppa's walk.
			mc_GameItem.GetComponent<BoxCollider>().enabled = false;
			Camera.main.gameObject.GetComponent<Animator> ().SetBool ("cam", true);
			mc_Peppa.f_Rotate (-1);
			mc_Peppa.dest = m_StairsUpPeppa;
			mc_Peppa.f_SetAnimation (4);
			inBadP = true;
			mc_Peppa.canMove = true;
			// Calling f_Move here starts the walk this frame instead of waiting for LateUpdate.
			mc_Peppa.f_Move ();
			break;
		case C_Enums.GameItem.bedgeorge:
			C_AudioInv.Instance.f_PLaySound(5);
			inbadG = true;

			Camera.main.gameObject.GetComponent<Animator> ().SetBool ("cam", true);
			mc_George.dest = m_GoergeGoBad;
			mc_George.f_SetAnimation (4);
			mc_George.canMove = true;
			mc_George.f_Move ();
			break;
		case C_Enums.GameItem.lamp:
			// Both flags are only set by the bed taps, so the lamp does nothing until both kids
			// were sent to bed.
			if (inBadP && inbadG) {
                
				// Plays a random end clip, then the scene clip loaded in Start.
				C_Audio.instance.f_PlayComposite (C_Audio.instance.ml_AudioEnd [Random.Range (0, C_Audio.instance.ml_AudioEnd.Count)], m_auClip);
				ms_Dark.SetActive (true);
				mc_George.f_SetAnimation (6);

				mc_Peppa.f_SetAnimation (6);
			}
			break;
		default:
			print ("default");
			break;
		}
	}

	float m_time;

	void f_TimeToSleep ()
	{
		// Example: started at 3.0 s, the flag turns on once Time.time passes 18.0 s and is never
		// cleared.
		if (m_time + 15 < Time.time) {
			m_TimeToSleep = true;
		}
	}
}
