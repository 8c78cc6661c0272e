/*
 * Runs a bedroom scene with two characters. A mouse press raycasts for an item tagged "GameItem",
 * and the release passes that item's type to f_ButClick. That method plays animations, starts
 * walks to the beds, or darkens the room at the lamp. Start loads a clip from a path built from
 * the language name and the current scene key, and plays a random start clip. Update also plays
 * animation 4 on both characters every m_TimeToSleep seconds.
 */
using UnityEngine;

public class C_GameRebeka_BadRoom : MonoBehaviour {

	public GameObject ms_Dark;	
	C_GameItem mc_GameItem;
	public Animator ma_AnimatorCam;
	public Vector3 m_StairsUpPeppa;
	public Vector3  m_PeppaGoBad;
	public C_CharG4Rebeka mc_Peppa;
	public C_CharG4Rebeka mc_George;
	public Vector3 m_GoergeGoBad;

	AudioClip m_auClip;

	public float m_TimeToSleep;
	private float m_Time;
	// Use this for initialization
	void Start () {
		GoogleAnalytics.Instance.LogScreen("game");
		m_Time = Time.time;
		m_auClip = DordeTia.CK_LoadData.f_LoadData <AudioClip>( ((DordeTia.CK_Locale.me_Local)C_Lang.curentLangCount).ToString() + "/" + C_MainMenu.m_CurentKeyScene.ToString());
		DordeTia.CK_Audio.f_PlayOneShotSound(C_Audio.instance.AudioSource,C_Audio.instance.ml_AudioStart[Random.Range(0,C_Audio.instance.ml_AudioStart.Count)]);
	}
	
	// Update is called once per frame
	void Update () {
		f_Click ();
		f_TimeToSleep ();
	}
	
	void f_Click(){
		if(Input.GetKeyDown(KeyCode.Escape)){Application.LoadLevel(1);}
		
		if(Input.GetMouseButtonDown(0)){f_GetItem();}
		
		// The item is chosen on press but acted on at release wherever the pointer is. Clearing it
		// makes each press produce at most one action.
		if(Input.GetMouseButtonUp(0) && mc_GameItem!=null){f_ButClick(mc_GameItem.f_GetType()); mc_GameItem=null;}
	}

	void f_GetItem(){		
		
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		
		RaycastHit hit;
		
		if(Physics.Raycast(ray, out hit, 500f)){			
			if(hit.collider.CompareTag("GameItem")){			
				mc_GameItem = hit.collider.GetComponent<C_GameItem>();
				
			}			
		}		
	}

	void f_ButClick(C_Enums.GameItem me_But){
		switch (me_But) {

		case C_Enums.GameItem.bear:

			mc_Peppa.f_SetAnimation(0);
			break;
			
		case C_Enums.GameItem.dino:

			mc_George.f_SetAnimation(1);
			break;

		case C_Enums.GameItem.peppa:
			print ("pepa");
			// Integer Random.Range excludes its upper bound, so this picks animation 2 or 3.
			mc_Peppa.f_SetAnimation(Random.Range(2,4));
			break;

		case C_Enums.GameItem.georg:
			mc_George.f_SetAnimation(Random.Range(2,4));
			break;

		case C_Enums.GameItem.bedpepa:
			ma_AnimatorCam.SetBool("move",true);
			// Disabling the bed's collider means it cannot be clicked again, so this walk starts
			// only once.
			mc_GameItem.GetComponent <BoxCollider>().enabled =false;
			mc_Peppa.dest = m_StairsUpPeppa;
			mc_Peppa.f_SetAnimation(5);
			mc_Peppa.canMove = true;
			mc_Peppa.f_Move();
			// George starts his own walk one second later through f_RebekaBroGo.
			Invoke("f_RebekaBroGo",1f);
			break;

		case C_Enums.GameItem.bedgeorge:
			Camera.main.orthographicSize=6.64f;
			Camera.main.gameObject.transform.position=new Vector3(1.81f,-0.34f,-10);
			mc_George.dest = m_GoergeGoBad;
			mc_George.f_SetAnimation(5);
			mc_George.canMove = true;
			mc_George.f_Move();
			
			break;

		case C_Enums.GameItem.lamp:
				// The composite pairs a random end clip with the localized scene clip loaded in
				// Start.
				C_Audio.instance.f_PlayComposite(C_Audio.instance.ml_AudioEnd[Random.Range(0,C_Audio.instance.ml_AudioEnd.Count)],m_auClip);
			print("lamp");
			ms_Dark.SetActive(true);
			mc_George.f_SetAnimation(10);
			mc_Peppa.f_SetAnimation(10);
			break;
			
		default:
			print ("default");
			break;
		}		
	}
	void f_RebekaBroGo(){
		// George is mirrored before walking by negating his x scale.
		mc_George.f_Rotate(-1);
		mc_George.dest = m_GoergeGoBad;
		mc_George.f_SetAnimation(5);
		mc_George.canMove = true;
		mc_George.f_Move();
		
	}

	public void f_TimeToSleep(){
		if (m_Time + m_TimeToSleep < Time.time) {
			// Resetting the timer makes animation 4 replay every interval rather than only once.
			m_Time = Time.time;

			mc_Peppa.f_SetAnimation(4);
			mc_George.f_SetAnimation(4);
		}

	}
}
