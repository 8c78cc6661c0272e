/*
 * Starts the game: it begins the fade, reads the device language into static me_Locale, loads
 * sounds for that language and starts the services. It then loads level 1 after three seconds.
 */
using UnityEngine;
using DordeTia;
public class C_Start : MonoBehaviour {
	
	public static CK_Locale.me_Local me_Locale;
	
	// Use this for initialization
	void Start () {
		C_Dark.instance.f_StarScene ();

		
		me_Locale = CK_Locale.f_GetLang();
		CK_RateUs.Instance.f_Init();		
		f_InitGame();
		ManagerGoogle.Instance.Init();


		Invoke ("f_Load",3f);
	}
	
	void f_InitGame(){		
		C_Audio.instance.f_LoadSound(me_Locale);		
	}

	public void f_Load(){
		Application.LoadLevel(1);	}
}
