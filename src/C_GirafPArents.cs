/*
 * Runs a bedtime scene for two giraffe parents, using the same press-then-release raycast
 * selection as the other scenes. Clicking the bed sets inbed, moves both parents' collider centers
 * and starts their walk. After that, clicking a parent plays animation 1 instead of 0. The lamp
 * acts only once inbed is true: it plays the end audio and sets the light animator's "light" flag.
 * Every m_TimeToSleep seconds both parents get the "sleep" flag.
 */
using UnityEngine;

public class C_GirafPArents : MonoBehaviour {

	public Animator ma_Light;
	public C_Giraf mc_Papa;
	public C_Giraf mc_Mama;
	public BoxCollider ms_bed;

	public float m_TimeToSleep;
	private float m_Time;
	private C_GameItem mc_GameItem;
	private bool sleep;
	private bool inbed;
	AudioClip m_auClip;
	// Use this for initialization
	void Start () {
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
			
		case C_Enums.GameItem.mama:
			
			if(inbed){mc_Mama.f_SetAnimation(1);}
			else{mc_Mama.f_SetAnimation(0);}
			break;

		case C_Enums.GameItem.papa:

			if(inbed){mc_Papa.f_SetAnimation(1);}
			else{mc_Papa.f_SetAnimation(0);}
			break;

		case C_Enums.GameItem.bed:
			
			inbed = true;
			// The parents' colliders get new fixed centers, and later clicks on the parents are
			// tested against these.
			mc_Mama.GetComponent <BoxCollider> ().center =new Vector3 (3.87f,2.39f,0);			
			mc_Papa.GetComponent <BoxCollider> ().center =new Vector3 (4.04f,2.94f,0);
			
			mc_Mama.f_SetAnimation("walk",true);			
			mc_Papa.f_SetAnimation("walk",true);


			break;

		case C_Enums.GameItem.lamp:
			
			// Before the bed has been clicked, a lamp click does nothing.
			if(inbed){
				C_Audio.instance.f_PlayComposite(C_Audio.instance.ml_AudioEnd[Random.Range(0,C_Audio.instance.ml_AudioEnd.Count)],m_auClip);
				mc_Papa.f_SetAnimation(3);
				mc_Mama.f_SetAnimation(3);
				ma_Light.SetBool("light",true);

			}
			break;
			
		default:
			print ("default");
			break;
		}		
	}
	public void f_TimeToSleep(){
		if (m_Time + m_TimeToSleep < Time.time) {
			mc_Mama.f_SetAnimation("sleep",true);
			mc_Papa.f_SetAnimation("sleep",true);
			sleep = true;
			// Resetting the timer sets the sleep flags again after each interval.
			m_Time = Time.time;
		}
		
	}

}
