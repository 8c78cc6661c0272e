/*
 * Drives the main menu. The camera moves between a title view at y 12 and a scene-selection view
 * at y 0. Buttons are picked by raycast on press and handled on release. Static m_isStart records
 * that the selection view was reached and survives level loads. When it is true on Start, the
 * windows of finished scenes are shown and their colliders disabled. Once every scene is finished,
 * everything is reset and the camera returns up. Finished flags live in C_Data; md_LoadScenes maps
 * each scene key to a level index.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class C_MainMenu : MonoBehaviour {
	
	public Transform ms_Camera;
	public AudioClip m_Menu;
	public AudioClip m_Night;
	public AudioClip but1;
	public AudioClip but0;
	public AudioSource mm;
	bool isMove;
	C_ButtonType mc_ButType;	
	public List<GameObject> ml_Window = new List<GameObject>();
	public List<BoxCollider> ml_boxcol = new List<BoxCollider>();
	public BoxCollider ms_BoxCollider;
	
	public static bool m_isStart = false;
	public static int m_CurentKeyScene = 0;
	/// <summary>
	/// Filled only on the first Start. With three windows, keys 1, 2 and 3 map to levels 2, 3 and
	/// 4.
	/// </summary>
	public static Dictionary<int, int> md_LoadScenes = new Dictionary<int,int>();
	
	public static  C_MainMenu instance ;
	
	void Awake(){instance= this;}
	
	// Use this for initialization
	void Start () {		
		print ("!!");
		GoogleAnalytics.Instance.LogScreen ("Menu");
		C_Dark.instance.f_StarScene();		
		DordeTia.CK_RateUs.Instance.f_ShowAtempt();
		
		// The selection view is shown at once, with night music, when the player returns from a
		// scene.
		if(m_isStart){
			C_StartGoogle.f_InterStart();
			print ("houseofrisingsun");
			f_SetWindow();
			ms_Camera.position = new Vector3(0,0,-10);
			mm.clip=m_Night;
			mm.Play();
			f_IsFin();
		}
		else if (!m_isStart){
			mm.clip=m_Menu;
			mm.Play();
			// The finished flags and the level map are set up only on the first visit, so progress
			// made in scenes is kept on later visits.
			C_Data.m_Initiate.f_SetDictEndScenes();
			for (int i = 0; i < ml_Window.Count; i++) {
				md_LoadScenes[i+1] = i+2;
			}
		}
		Invoke("f_InitPush", 4f);
	}

	void f_InitPush(){
				PsvPushService.Instance.PSInit("icon_app","New Message!", string.Empty);
		}
	
	// Update is called once per frame
	void Update () {
		f_CamMove ();
		f_Click ();
		
	}
	void f_setDark(int numWindow){
		ml_Window[numWindow].SetActive(true);		
	}
	
	void f_Click(){				

		if(Input.GetKeyDown(KeyCode.Escape)){
			// Escape returns from the selection view to the title view; on the title view it
			// quits.
			if(m_isStart){print ("up"); f_MoveUp();}
			else{print("exit");Application.Quit();}
		}
		
		if(Input.GetMouseButtonDown(0)){f_GetItem();}
		
		if(Input.GetMouseButtonUp(0) && mc_ButType!=null){
			// Press stores what f_StartScaleDown returns; release hands the type from
			// f_StartScaleUp to f_ButClick.
			f_ButClick(mc_ButType.f_StartScaleUp()); 
			mc_ButType=null;
		}
	}		
	void f_GetItem(){		
		
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		
		RaycastHit hit;
		
		if(Physics.Raycast(ray, out hit, 50f)){			
			if(hit.collider.CompareTag("menuItems")){			
				mc_ButType = hit.collider.GetComponent <C_ButtonType>().f_StartScaleDown();
				
			}			
		}
	}
	void f_ButClick(C_Enums.ButtonType me_But){
		switch(me_But) {			
		case C_Enums.ButtonType.ePlay:
			
			mm.clip = m_Night;
			mm.Play();
			DordeTia.CK_Audio.f_PlaySound(but0);
			print(C_Lang.curentLangCount);
			// For FRA the audio source keeps its current clip instead of menu clip 0.
			if(C_Lang.curentLangCount != (int)DordeTia.CK_Locale.me_Local.FRA){	C_Audio.instance.AudioSource.clip =C_Audio.instance.ml_AudioMenu[0];}			
			C_Audio.instance.AudioSource.Play();
			// isMove starts f_CamMove, which lowers the camera and then sets m_isStart.
			isMove = true;
			
			break;			
		case C_Enums.ButtonType.eBack:
			
			print(C_Enums.ButtonType.eBack);
			break;
			
		case C_Enums.ButtonType.eExit:
			
			print(C_Enums.ButtonType.eExit);
			break;
			
		case C_Enums.ButtonType.eMenu:
			
			print(C_Enums.ButtonType.eMenu);
			break;
			
		case C_Enums.ButtonType.ePro:			
			DordeTia.CK_Audio.f_PlaySound(but1);
			Application.OpenURL("market://details?id=");
			print(C_Enums.ButtonType.ePro);
			
			
			break;
			
		case C_Enums.ButtonType.eSite:
			print(C_Enums.ButtonType.eSite);
			DordeTia.CK_Audio.f_PlaySound(but1);
			Application.OpenURL("market://search?q=pub:Example+Studio");
			
			break;
			
		case C_Enums.ButtonType.eRate:
			
			print(C_Enums.ButtonType.eRate);
			DordeTia.CK_RateUs.f_IsRate();
			DordeTia.CK_Audio.f_PlaySound(but0);
			Application.OpenURL("market://details?id=com.example.goodnight");
			break;
			
		case C_Enums.ButtonType.eSound:
			
			print(C_Enums.ButtonType.eSound);
			break;
			
		default:
			print("default");

			DordeTia.CK_Audio.f_PlaySound(but0);
			C_Audio.instance.AudioSource.Stop();
			// Any button type without its own case is a scene key. Its enum value becomes
			// m_CurentKeyScene, which the scenes use for localized audio and for marking
			// completion, and it chooses the level from md_LoadScenes.
			m_CurentKeyScene = (int)(me_But);
			Application.LoadLevel(md_LoadScenes[(int)(me_But)]);
			
			break;
		}		
	}
	
	void f_SetWindow(){
		// Dictionary keys are one-based while windows and colliders are zero-based, so key i+1
		// pairs with index i.
		for (int i = 0; i < C_Data.m_Initiate.md_ScenesEnd.Count; i++) {
			if(C_Data.m_Initiate.md_ScenesEnd[i+1]){
				f_setDark(i);
				ml_boxcol[i].enabled=false;
			}
		}
	}
	
	public void f_IsFin(){
		int finAll = 0;
		for (int i = 0; i <C_Data.m_Initiate.md_ScenesEnd.Count; i++) {
			
			if(C_Data.m_Initiate.md_ScenesEnd[i+1]){
				finAll ++;
			}
		}
		// Only when every scene is flagged finished does the camera go back up, after 2 seconds.
		if(finAll == C_Data.m_Initiate.md_ScenesEnd.Count){
			print ("MoveUp");
			Invoke("f_MoveUp",2f);
		}
	}
	
	public void f_MoveUp(){
		// All scenes are marked unfinished, every window is hidden and every button collider is
		// enabled again before the camera moves.
		C_Data.m_Initiate.f_SetDictEndScenes();
		for (int i = 0; i < ml_Window.Count; i++) {
			ml_Window[i].SetActive(false);
		}
		for (int i = 0; i < ml_boxcol.Count; i++) {
			ml_boxcol[i].enabled=true;
		}
		StartCoroutine(c_moveBack());
	}
	
	IEnumerator c_moveBack(){
				print ("Couratine");
				ms_BoxCollider.enabled=true;
				if(C_Lang.curentLangCount != (int)DordeTia.CK_Locale.me_Local.FRA){C_Audio.instance.AudioSource.clip = C_Audio.instance.ml_AudioMenu[1];}	
				bool isMove = true;			
				
				while(isMove){
					// Each frame the camera covers a deltaTime-scaled share of the remaining
					// distance, slowing as it nears. The 0.001 check then snaps it into place.
					ms_Camera.position = Vector3.Lerp(ms_Camera.position, new Vector3(0,12,-10), Time.deltaTime * 2f);
					
					if(Vector3.Distance(ms_Camera.position, new Vector3(0,12,-10)) <= 0.001f){
						ms_Camera.position = new Vector3(0,12,-10) ;
						isMove = false;
						m_isStart = false;
						// ms_BoxCollider is enabled only while the camera is moving, here and in
						// f_CamMove.
						ms_BoxCollider.enabled=false;
						
					}					
					yield return null;
				}
	}
	public static void f_SetDictType(int key,bool value){
		
		// The indexer adds or overwrites, so any key can be written, including one outside the
		// scene range.
		C_Data.m_Initiate.md_ScenesEnd[key]=value;
	}
	
	void f_CamMove(){
		if(isMove && !m_isStart){
			ms_BoxCollider.enabled=true;
			ms_Camera.position = Vector3.Lerp(ms_Camera.position, new Vector3(0,0,-10), Time.deltaTime * 2f);

			if(Vector3.Distance(ms_Camera.position, new Vector3(0,0,-10)) <= 0.001f){
				ms_Camera.position = new Vector3(0,0,-10) ;
				print("camdown");
				isMove = false;
				m_isStart = true;
				ms_BoxCollider.enabled=false;
			}
		}
	}
}
