/*
 * Drives the fish Animator for C_GameFish, plays its sounds, and f_EndGame marks the current scene
 * done before ending the level.
 */
using UnityEngine;

public class C_Fish : MonoBehaviour
{
	private Animator ma_Animator;
	public C_GameFish mc_Game;

	void Start ()
	{
		ma_Animator = gameObject.GetComponent<Animator> ();
	}

	public void f_SetAnimation (int index)
	{
		// After C_GameFish sets m_TimeToSleep, every request except 4 becomes 5; for example, a
		// food click asking for 3 plays state 5.
		if (mc_Game.m_TimeToSleep && index != 4) {
			index = 5;
		}
		ma_Animator.SetInteger ("Game", index);
	}

	public void f_Tired ()
	{
		ma_Animator.SetBool ("tired", true);
	}

	public void f_Reset ()
	{
		ma_Animator.SetInteger ("Game", -1);
	}

	public void f_PlaySound (int index)
	{
		print ("play");
		C_AudioInv.Instance.f_PLaySound (index);
	}

	public void f_EndGame ()
	{
		C_MainMenu.f_SetDictType (C_MainMenu.m_CurentKeyScene, true);
		C_Dark.instance.f_EndLvl (1);
	}
}
