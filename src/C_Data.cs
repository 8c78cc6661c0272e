/*
 * Keeps a dictionary that records which menu scenes are finished, reached through static
 * m_Initiate. Only the first instance to run Awake is stored.
 */
using UnityEngine;
using System.Collections.Generic;


public class C_Data : MonoBehaviour {

	public Dictionary <int,bool> md_ScenesEnd = new Dictionary<int, bool>();
	
	public static C_Data m_Initiate = null;
	public static bool m_Start; 
	// Use this for initialization
	void Awake () {
		if(!m_Start){
			m_Initiate=this;
			m_Start=true;			
		}
	}	

	public void f_SetDictEndScenes(){
		for (int i = 0; i <C_MainMenu.instance.ml_Window.Count; i++) {
			// Keys run from 1 to the window count, matching the one-based scene keys the menu
			// uses.
			md_ScenesEnd [i + 1] = false;
		}
	}	
}
