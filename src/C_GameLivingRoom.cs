/*
 * Runs the living-room scene with two parents in ml_Parents. A press raycasts for a "GameItem"
 * collider and the release dispatches its type. Clicking the couch walks both parents to fixed
 * spots and, 1.5 seconds later, unlocks the lamp. Clicking the parents then flips TV channels a
 * set number of times, after which the TV shows channel 0 with sound 7 and they go to sleep
 * animations. A lamp click darkens the room, resets the TV to channel 0 and plays the ending
 * audio.
 */
using UnityEngine;
using System.Collections.Generic;
using DordeTia;

public class C_GameLivingRoom : MonoBehaviour
{
	public GameObject ms_Dark;
	public GameObject ms_Lamp;
	private C_GameItem mc_GameItem;
	public List<C_Char> ml_Parents = new List<C_Char> ();
	private List<Vector3> ml_DestPos = new List<Vector3> ();
	private Vector3 m_MamaDest;
	private Vector3 m_PapaDest;
	private bool couchEmpty = true;

	public List<Animator> ml_ChanelAnimation = new List<Animator> ();
	private Animator ma_LastAnimator;
	private Animator ma_CurentAnimator;
	public GameObject ms_TvOff;
	private int m_ClickCountChanel = 0;
	private bool m_sleep;
	private bool m_lamp;
	private bool m_TVoff = true;
	private AudioClip m_auClip;
	public Animator cam;

	// Use this for initialization
	void Start ()
	{
		GoogleAnalytics.Instance.LogScreen ("game");
		// Needs at least two parents. z comes from each parent's own position so its walk stays in its plane.
		ml_DestPos.Add (new Vector3 (2.45f, -4.3f, ml_Parents [0]
		.f_GetPos ().z));
		ml_DestPos.Add (new Vector3 (-1.5f, -4.2f, ml_Parents [1]
		.f_GetPos ().z));
		// Channel 0 is marked as last shown so the first switch or lamp click hides it.
		ma_LastAnimator = ml_ChanelAnimation [0];
		CK_Locale.me_Local le = (CK_Locale.me_Local)C_Lang.curentLangCount;
		m_auClip = CK_LoadData.f_LoadData<AudioClip> (le.ToString () + "/" + C_MainMenu.m_CurentKeyScene);
		// The range starts at 1, so element 0 of ml_AudioStart is never picked here.
		CK_Audio.f_PlayOneShotSound (C_Audio.instance.AudioSource, 
			C_Audio.instance.ml_AudioStart [Random.Range (1, C_Audio.instance.ml_AudioStart.Count)]);
		// One second after start the first parent gets the "start" bool.
		Invoke ("f_SetAn", 1f);
	}

	void Update ()
	{
		f_Click ();
	}

	void f_Click ()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {

			Application.LoadLevel (1);
		}
		if (Input.GetMouseButtonDown (0)) {
			f_GetItem ();
		}
		if (Input.GetMouseButtonUp (0) && mc_GameItem != null) {
			
			f_ButClick (mc_GameItem.f_GetType ());
			mc_GameItem = null;
		}
	}

	void f_GetItem ()
	{
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		RaycastHit hit;
		// Hits farther than 500 units are ignored.
		if (Physics.Raycast (ray, out hit, 500f)) {
			if (hit.collider.CompareTag ("GameItem") == true) {
				mc_GameItem = hit.collider.GetComponent<C_GameItem> ();
			}
		}
	}

	void f_ButClick (C_Enums.GameItem me_But)
	{
		switch (me_But) {
		case C_Enums.GameItem.gParents:

			// Before the couch is clicked, parent clicks only play state 1 on both.
			if (couchEmpty) {
				for (int i = 0; i < ml_Parents.Count; i++) {
					ml_Parents [i].f_SetAnimation (1);
				}
			} else if (!couchEmpty && m_ClickCountChanel <= 5) {
				f_SwitchChanel ();
			} else if (m_ClickCountChanel >= 5 && !m_sleep) {
				m_sleep = true;
				// A switch has always run before this point, so ma_CurentAnimator is set.
				ma_CurentAnimator.gameObject.SetActive (false);
				ml_ChanelAnimation [0].gameObject.SetActive (true);
				C_TV.instance.f_SetSound (C_AudioInv.Instance.ml_Sounds [7]);
				for (int i = 0; i < ml_Parents.Count; i++) {
					ml_Parents [i].f_SetAnimation (6);
					ml_Parents [i].f_setAnim ("back", false);
				}
			} else if (m_sleep) {
				// After sleep, further parent clicks only replay state 7 on the second parent.
				ml_Parents [1].f_SetAnimation (7);
			}

			break;
		case C_Enums.GameItem.Coach:
			// The lamp unlocks 1.5 seconds after the couch click; the couch collider is disabled
			// at once, so this happens only once.
			Invoke ("lampOn", 1.5f);
			mc_GameItem.GetComponent<BoxCollider> ().enabled = false;
			if (couchEmpty) {
				CK_Audio.f_PlaySound (C_AudioInv.Instance.ml_Sounds [4]);
				couchEmpty = false;
				cam.SetBool ("move", true);
				// The targets were built in Start; C_Char.f_Move then walks each parent there from
				// LateUpdate.
				ml_Parents [0].dest = ml_DestPos [0];
				ml_Parents [0].canMove = true;
				ml_Parents [0].f_SetAnimation (2);
				ml_Parents [0].f_BoxOff ();
		
				ml_Parents [1].dest = ml_DestPos [1];
				ml_Parents [1].canMove = true;
				ml_Parents [1].f_SetAnimation (2);
				ml_Parents [1].f_BoxOff ();
			}
			break;
		case C_Enums.GameItem.lamp:
			// m_lamp is false until lampOn runs, so earlier lamp clicks do nothing; it does not
			// require the parents to be asleep.
			if (m_lamp) {
				// The shown channel is swapped for channel 0 with sound 7, as in the sleep branch.
				ma_LastAnimator.gameObject.SetActive (false);
				ma_CurentAnimator = ml_ChanelAnimation [0];
				ma_CurentAnimator.gameObject.SetActive (true);
				C_TV.instance.f_SetSound (C_AudioInv.Instance.ml_Sounds [7]);

				C_Audio.instance.f_PlayComposite (
					C_Audio.instance.ml_AudioEnd [Random.Range (0, C_Audio.instance.ml_AudioEnd.Count)], m_auClip);
				print (C_Enums.GameItem.lamp);
				ms_Dark.SetActive (true);
				ms_Lamp.SetActive (false);
				for (int i = 0; i < ml_Parents.Count; i++) {
					ml_Parents [i].f_SetAnimation (8);
				}

			}

			break;
		default:
			print ("default");
			break;
		}
	}

	void f_SetAn ()
	{

		ml_Parents [0].f_setAnim ("start", true);
	}

	void f_SwitchChanel ()
	{
		m_ClickCountChanel++;
		ml_Parents [1].f_SetAnimation (7);
		ml_Parents [0].f_SetAnimationJoy (Random.Range (1, 4));
		// m_TVoff starts true, so with that value every switch changes the channel.
		if (m_TVoff) {
			print ("switch");
			// The same random 1 to 3 picks both the channel animator and the TV sound, so
			// ml_ChanelAnimation needs at least four entries that line up with ml_Sounds.
			int InChanel = Random.Range (1, 4);
			C_TV.instance.f_SetSound (C_AudioInv.Instance.ml_Sounds [InChanel]);
			ma_LastAnimator.gameObject.SetActive (false);
			ma_CurentAnimator = ml_ChanelAnimation [InChanel];
			ma_CurentAnimator.gameObject.SetActive (true);
			// The new channel is remembered so the next switch or lamp click hides it.
			ma_LastAnimator = ma_CurentAnimator;
		}
	}

	void lampOn ()
	{
		m_lamp = true;
	}
}
