/*
 * Switches on the assigned dark overlay object when f_Dark is called.
 */
using UnityEngine;

public class C_Dark1 : MonoBehaviour
{
	public GameObject ms_Dark;

	public void f_Dark ()
	{
		ms_Dark.SetActive (true);
	}
}
