/*
 * Runs a bedtime scene for one character, with the press-then-release item selection used by the
 * other scenes. The lamp plays the end audio, switches the light animator, shows the stars and
 * dark overlay, and hides the sky. After m_TimeToSleap seconds, timeSleep becomes true and stays
 * true. From then on the phone and band items play animation 2 instead of their own 0 or 1.
 */
using UnityEngine;

public class C_RGrand : MonoBehaviour {
	
	public GameObject stars;
	public GameObject ms_sky;
	public Animator ma_LightSwitch;
	public GameObject ms_Dark;
	C_GameItem mc_GameItem;
	public C_Char mc_RGrand;

	public float m_TimeToSleap;
	private float m_Time;
	private bool timeSleep;
	AudioClip m_auClip;
	// Use this for initialization
	void Start () {
		GoogleAnalytics.Instance.LogScreen("game");
		m_Time = Time.time;
		m_auClip = DordeTia.CK_LoadData.f_LoadData <AudioClip>( ((DordeTia.CK_Locale.me_Local)C_Lang.curentLangCount).ToString() + "/" + C_MainMenu.m_CurentKeyScene.ToString());
		// The random start clip begins at index 1, so the first clip in ml_AudioStart is never
		// chosen here.
		DordeTia.CK_Audio.f_PlayOneShotSound(C_Audio.instance.AudioSource,C_Audio.instance.ml_AudioStart[Random.Range(1,C_Audio.instance.ml_AudioStart.Count)]);
	}
	
	// Update is called once per frame
	void Update () {
		f_Click ();
		f_TimeToSleep ();
	}
	
	void f_Click(){
		if(Input.GetKeyDown(KeyCode.Escape)){Application.LoadLevel(1);}
		
		if(Input.GetMouseButtonDown(0)){f_GetItem();}
		
		if(Input.GetMouseButtonUp(0) && mc_GameItem!=null){print ("123");f_ButClick(mc_GameItem.f_GetType()); mc_GameItem=null;}
	}
	
	void f_GetItem(){		
		
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		
		RaycastHit hit;
		
		if(Physics.Raycast(ray, out hit, 500f)){			
			if(hit.collider.CompareTag("GameItem")){		
				print ("click");
				mc_GameItem = hit.collider.GetComponent<C_GameItem>();
				
			}			
		}		
	}
	void f_ButClick(C_Enums.GameItem me_But){
		switch (me_But) {
		case C_Enums.GameItem.gradyrabit:			
			// The rabbit item always plays animation 2, the same one the phone and band items
			// switch to once sleep time has passed.
			mc_RGrand.f_SetAnimation(2);
			break;			
		case C_Enums.GameItem.lamp:
			
            C_Audio.instance.f_PlayComposite(C_Audio.instance.ml_AudioEnd[Random.Range(0,C_Audio.instance.ml_AudioEnd.Count)],m_auClip);
			ma_LightSwitch.SetBool("light",true);
			stars.SetActive(true);
			ms_Dark.SetActive(true);
			ms_sky.SetActive(false);
			mc_RGrand.f_SetAnimation(4);
			break;			
		case C_Enums.GameItem.bandgo:
			if(timeSleep){mc_RGrand.f_SetAnimation(2);}
			else{mc_RGrand.f_SetAnimation(1);}
			break;			
		case C_Enums.GameItem.phone:
			if(timeSleep){mc_RGrand.f_SetAnimation(2);}
			else{mc_RGrand.f_SetAnimation(0);}
			break;			
		default:
			print ("default");
			break;
		}		
	}
	void f_TimeToSleep(){
		if (m_Time + m_TimeToSleap < Time.time) {
			// The timer is not reset, so the flag turns on once and never returns to false.
			timeSleep=true;						
		}		
	}
}
