/*
 * Runs the fish scene. A mouse press raycasts for a "GameItem"-tagged collider and remembers it,
 * and the release acts on that item's type, so a press that hits nothing does nothing on release.
 * Clicks on the fish, the food or the lamp drive the fish animation, and the lamp also swaps the
 * lights and plays the ending audio. Twenty seconds after start the fish is made tired once, and
 * from then on C_Fish forces most states to 5. Escape loads scene index 1.
 */
using DordeTia;
using UnityEngine;
using UnityEngine.UI;

public class C_GameFish : MonoBehaviour
{
	public C_Fish mc_Fish;

	private C_GameItem mc_GameItem;

	public GameObject ms_LampLight;
	public GameObject ms_DarkLight;
	public Animator ma_Lamp;
	private float m_Time;
	public bool m_TimeToSleep;
	public AudioClip m_auClip;

	void Start ()
	{
		GoogleAnalytics.Instance.LogScreen ("game");
		m_Time = Time.time;
		CK_Locale.me_Local le = (CK_Locale.me_Local)C_Lang.curentLangCount;
		// The path is "<language enum name>/<scene key>"; this clip is played after a random
		// ending clip when the lamp is clicked.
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
		// The item is picked on press and used on release, then cleared so one click acts once.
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
		// Hits farther than 50 units are ignored.
		if (Physics.Raycast (ray, out hit, 50f)) {
			if (hit.collider.CompareTag ("GameItem") == true) {
				mc_GameItem = hit.collider.GetComponent<C_GameItem> ();
			}
		}
	}

	void f_ButClick (C_Enums.GameItem me_But)
	{
		switch (me_But) {
		case C_Enums.GameItem.fish:
			// Random.Range(1, 3) gives 1 or 2.
			mc_Fish.f_SetAnimation (Random.Range (1, 3));
			break;
		case C_Enums.GameItem.food:
			print (C_Enums.ButtonType.eExit);
			mc_Fish.f_SetAnimation (3);
			break;
		case C_Enums.GameItem.lamp:
			C_Audio.instance.f_PlayComposite (
				C_Audio.instance.ml_AudioEnd [Random.Range (0, C_Audio.instance.ml_AudioEnd.Count)], m_auClip);
			ms_LampLight.SetActive (false);
			ms_DarkLight.SetActive (true);
			ma_Lamp.SetBool ("Lamp", true);
			mc_Fish.f_SetAnimation (4);
			break;
		default:
			print ("default");
			break;
		}
	}


	void f_TimeToSleep ()
	{
		// Fires once after 20 seconds: m_TimeToSleep guards it, and the reset of m_Time has no
		// later effect here.
		if (m_Time + 20f < Time.time) {
			if (!m_TimeToSleep) {
				mc_Fish.f_Tired ();
				print ("GoSleep");
				m_Time = Time.time;
				m_TimeToSleep = true;
			}
		}
	}
}
