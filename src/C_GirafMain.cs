/*
 * Runs the giraffe bedtime scene. A press raycasts for a "GameItem" collider and the release
 * dispatches its type. Bear and dino clicks play toy animations and disable the bed collider until
 * sleep time. A bed click mirrors the giraffe and walks it to ms_Dest, after which the lamp plays
 * the ending audio and dims the light. Every m_TimeToSleep seconds the giraffe gets the "sleep"
 * bool, and the sleep flag changes what later clicks do.
 */
using DordeTia;
using UnityEngine;

public class C_GirafMain : MonoBehaviour
{
	/// <summary>
	/// Set in Awake so that C_Giraf, whose f_BoxColBedOn enables ms_BoxBed, can reach this object
	/// before any Start runs.
	/// </summary>
	public static C_GirafMain instance;
	public Animator ma_Light;
	public C_Giraf mc_Giraf;
	public GameObject ms_Dark;
	private C_GameItem mc_GameItem;
	private bool inbed;
	public Vector3 ms_Dest;
	private float m_Time;
	public float m_TimeToSleep;
	public BoxCollider ms_BoxBed;
	private AudioClip m_auClip;
	private bool sleep;

	void Awake ()
	{
		instance = this;
	}

	void Start ()
	{
		GoogleAnalytics.Instance.LogScreen ("game");
		m_Time = Time.time;
		CK_Locale.me_Local le = (CK_Locale.me_Local)C_Lang.curentLangCount;
		m_auClip = CK_LoadData.f_LoadData<AudioClip> (le.ToString () + "/" + C_MainMenu.m_CurentKeyScene);
		CK_Audio.f_PlayOneShotSound (C_Audio.instance.AudioSource, 
			C_Audio.instance.ml_AudioStart [Random.Range (0, C_Audio.instance.ml_AudioStart.Count)]);
	}

	void Update ()
	{
		f_Click ();
		f_TimeToSleep ();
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
		if (Physics.Raycast (ray, out hit, 500f)) {
			if (hit.collider.CompareTag ("GameItem") == true) {
				mc_GameItem = hit.collider.GetComponent<C_GameItem> ();
			}
		}
	}

	void f_ButClick (C_Enums.GameItem me_But)
	{
		switch (me_But) {
		case C_Enums.GameItem.bear:
			if (sleep) {
				mc_Giraf.f_SetAnimation (4);
			} else {
				// The bed cannot be clicked during a toy animation; C_Giraf.f_BoxColBedOn enables
				// it again.
				ms_BoxBed.enabled = false;
				mc_Giraf.f_SetAnimation (2);
			}
			break;
		case C_Enums.GameItem.dino:
			if (sleep) {
				mc_Giraf.f_SetAnimation (4);
			} else {
				ms_BoxBed.enabled = false;
				mc_Giraf.f_SetAnimation (3);
			}
			break;
		case C_Enums.GameItem.georg:
			// inbed is checked before sleep, so once in bed a giraffe click plays 5 even after
			// sleep time; otherwise Random.Range(0, 2) gives 0 or 1.
			if (inbed) {
				mc_Giraf.f_SetAnimation (5);
			} else if (sleep) {
				mc_Giraf.f_SetAnimation (4);
			} else {
				mc_Giraf.f_SetAnimation (Random.Range (0, 2));
			}
			break;
		case C_Enums.GameItem.bedgeorge:
			C_AudioInv.Instance.f_PLaySound (6);
			// Disabling the bed collider stops repeat bed clicks during the walk, which
			// C_Giraf.f_Move carries out until arrival.
			ms_BoxBed.enabled = false;
			inbed = true;
			mc_Giraf.f_Rotate (-1);
			mc_Giraf.dest = ms_Dest;
			mc_Giraf.canMove = true;
			mc_Giraf.f_SetAnimation ("walk", true);

			break;
		case C_Enums.GameItem.lamp:
			// The lamp does nothing until the bed has been clicked.
			if (inbed) {
				C_Audio.instance.f_PlayComposite (
					C_Audio.instance.ml_AudioEnd [Random.Range (0, C_Audio.instance.ml_AudioEnd.Count)], m_auClip);
				mc_Giraf.f_SetAnimation (6);
				ma_Light.SetBool ("light", true);
			}
			break;
		default:
			print ("default");
			break;
		}
	}


	public void f_TimeToSleep ()
	{
		// m_Time is reset each time, so with m_TimeToSleep of 20 this fires at about 20 s, 40 s
		// and so on; nothing here clears sleep.
		if (m_Time + m_TimeToSleep < Time.time) {
			sleep = true;
			m_Time = Time.time;
			mc_Giraf.f_SetAnimation ("sleep", true);
		}
	}
}
