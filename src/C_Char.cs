/*
 * Controls one parent character: each LateUpdate it walks toward dest while canMove is set, and
 * stops when close enough. Its public methods set Animator parameters ("Game", "joy" and named
 * bools), play sounds through the shared C_AudioInv table and end the level. C_GameLivingRoom sets
 * dest, canMove and the "Game" state; m_Grammy tells the two parents apart.
 */
using UnityEngine;

public class C_Char : MonoBehaviour
{
	public Animator ma_Animator;
	public C_GameLivingRoom mc_LivRoom;
	public bool m_Grammy;
	public bool canMove;
	public Vector3 dest;
	public bool m_inBad;
	public BoxCollider m_BoxCol;
	public int m_BokReadCount;
	public bool m_isbookRead;

	// Use this for initialization
	void Start ()
	{
	}

	public void f_TvOnWhiteNoise ()
	{
		C_TV.instance.f_SetSound (C_AudioInv.Instance.ml_Sounds [7]);
	}

	void LateUpdate ()
	{
		f_Move ();
	}

	public void f_BoxOn ()
	{
		m_BoxCol.enabled = true;
	}

	public void f_BoxOff ()
	{
		m_BoxCol.enabled = false;
	}

	public void f_Move ()
	{
		// Only x and y are compared, so a difference in z alone does not trigger a step;
		// MoveTowards covers at most 5 units per second.
		if (transform.position.x != dest.x || transform.position.y != dest.y) {
			if (canMove) {
				transform.position = Vector3.MoveTowards (transform.position, dest, Time.deltaTime * 5f);
			}
		}
		// Arrival uses full 3D distance and runs every frame, so once within 0.1 the "move" bool
		// stays cleared and m_inBad stays true.
		if (Vector3.Distance (transform.position, dest) <= 0.1f) {
			canMove = false;
			ma_Animator.SetBool ("move", false);
			m_inBad = true;
		}
	}

	public void f_PlayOneShot (AudioClip clip)
	{
		AudioSource.PlayClipAtPoint (clip, Vector3.zero);
	}

	public Vector3 f_GetPos ()
	{
		return transform.position;
	}

	public void f_setAnim (string animname, bool antype)
	{
		ma_Animator.SetBool (animname, antype);
	}

	public void f_SetAnimation (int index)
	{
		ma_Animator.SetInteger ("Game", index);
	}

	public void f_SetAnimationJoy (int index)
	{
		print (index);
		ma_Animator.SetInteger ("joy", index);
	}

	public void f_Reset ()
	{
		ma_Animator.SetInteger ("Game", -1);
		ma_Animator.SetInteger ("joy", -1);
	}

	public void f_LoadMain ()
	{
		// Only the character without m_Grammy ends the level: it marks the current scene key true,
		// then ends through C_Dark.
		if (!m_Grammy) {
			C_MainMenu.f_SetDictType (C_MainMenu.m_CurentKeyScene, true);
			C_Dark.instance.f_EndLvl (1);
		}
	}

	public void f_PlaySound (int index)
	{
		C_AudioInv.Instance.f_PLaySound (index);
	}

	public void f_TvOn ()
	{
		mc_LivRoom.ms_TvOff.SetActive (false);
	}

	public void f_SetJoy ()
	{
		// Integer Random.Range excludes the upper bound, so this picks 1, 2 or 3.
		f_SetAnimationJoy (Random.Range (1, 4));
	}

	public void f_PlayJoy (int index)
	{
		// Both parents share one sound table; the non-Grammy one is offset by 5, e.g. index 1
		// plays sound 6.
		if (m_Grammy)
			C_AudioInv.Instance.f_PLaySound (index);
		else {
			C_AudioInv.Instance.f_PLaySound (index + 5);

		}
	}
}
