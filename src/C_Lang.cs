/*
 * Drives a vertical language list: the static curentLangCount is the selected index and survives
 * scene loads, seeded once from C_Start.me_Locale behind the static start flag. Awake offsets the
 * panel by step per index, the arrow handlers slide it one step through c_Slide, and the sounds
 * reload when a slide finishes.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using DordeTia;

public class C_Lang : MonoBehaviour
{
	public RectTransform panel;
	public float step = 130;
	public static int curentLangCount;
	public static bool start;



	// Use this for initialization
	// Var to access this script from else where
	public static C_Lang instance = null;
	void Awake ()
	{
		instance = this;
		if (!start) {
			start = true;
			curentLangCount = (int)C_Start.me_Locale;
			
		}
		// Example: index 2 with step 130 moves the panel down 260 from its authored position.
		f_SetLang (curentLangCount);
	}

	void Start ()
	{
		

	}

	public void f_SetLang (int countLang)
	{
		panel.anchoredPosition3D = new Vector3 (panel.anchoredPosition3D.x, panel.anchoredPosition3D.y - step * countLang, panel.anchoredPosition3D.z);
	}

	public void f_ArrouUp ()
	{
		print ("press");
		// ismove blocks a second slide until the current one ends; the index changes at once, the
		// sounds only after the slide.
		if (curentLangCount > 0 && !ismove) {
			
			StartCoroutine (c_Slide (-1));
			
			curentLangCount--;
		}
		print (curentLangCount);
	}

	public void f_ArrowDown ()
	{
		// Keeps the index within CK_Locale.me_Local, ENG to PORT.
		if (curentLangCount < (int)CK_Locale.me_Local.PORT && !ismove) {
			StartCoroutine(c_Slide (1));
			curentLangCount++;
		}
		print (curentLangCount);
	}

    bool ismove;
	IEnumerator c_Slide (int side)
	{
		ismove = true;
		Vector3 dest = new Vector3 (panel.anchoredPosition3D.x, panel.anchoredPosition3D.y - step * side, panel.anchoredPosition3D.z);
		print(dest);
		// MoveTowards at 400 units per second ends exactly on dest, which lets this exact
		// comparison stop the loop.
		while (Vector3.Distance(panel.anchoredPosition3D, dest) != 0) {
		
			panel.anchoredPosition3D = Vector3.MoveTowards (panel.anchoredPosition3D, dest, Time.deltaTime*400);
			yield return null;
		}
		C_Audio.instance.f_LoadSound ((CK_Locale.me_Local)curentLangCount);
		ismove = false;
	
	}
}
