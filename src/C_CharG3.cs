/*
 * Walks a character toward dest in LateUpdate while canMove is set, at 5 units per second, and
 * picks an animation on arrival. For the Peppa character, arrival happens twice: the first leg
 * ends by redirecting to the room's m_PeppaGoBad with the UpLadder flag set, and only the second
 * leg plays animation 5. m_CanJump makes each arrival run once, and the second leg re-arms it.
 */
using UnityEngine;
using DordeTia;

public class C_CharG3 : MonoBehaviour
{
	Animator ma_Animator;
	public bool canMove;
	bool m_CanJump = true;
	public Vector3 dest;
	public SpriteRenderer msr_Item; 
	public C_Game3_BadRoom mc_Game;
	public bool m_IsPepa;
	bool m_goStairs = true;
	void Start ()
	{
		ma_Animator = gameObject.GetComponent<Animator> ();

	}

	void LateUpdate ()
	{
		f_Move ();
	}

	public void f_Move () {
		if (transform.position.x != dest.x || transform.position.y != dest.y) {
			if (canMove) {
				transform.position = Vector3.MoveTowards (transform.position, dest, Time.deltaTime*5f);
				

			}
		}
		// MoveTowards lands exactly on dest, so a zero distance is reached rather than skipped.
		if (Vector3.Distance(transform.position, dest) <= 0f && m_CanJump) {
			m_CanJump = false;
			canMove = false;
			if (!m_IsPepa) {
				f_SetAnimation (5);
			} else if (m_IsPepa && m_goStairs) {
				m_goStairs = false;
				dest = mc_Game.m_PeppaGoBad;
				canMove = true;
				m_CanJump = true;
				ma_Animator.SetBool ("UpLadder", true);
			} else if (m_IsPepa && !m_goStairs) {
				f_SetAnimation (5);
			}
		}
	}

	public void f_SetAnimation (int index) {

		ma_Animator.SetInteger ("Game", index);
	}
	public void f_PlaySound (int index) {
		C_AudioInv.Instance.f_PLaySound (index);
	}
	public void f_Reset () {
		ma_Animator.SetInteger ("Game", -1);
	}

	public void f_ItemOff () {
		print ("Off");
		msr_Item.enabled = false;
	}

	public void f_ItemOn () {
		print ("on)");
		msr_Item.enabled = true;
		

	}

	/// <summary>
	/// Multiplies the x scale, so -1 mirrors the sprite and a second -1 restores it.
	/// </summary>
	public void f_Rotate (int index) {
		transform.localScale = new Vector3 (transform.localScale.x * index, transform.localScale.y, transform.localScale.z);
	}

	/// <summary>
	/// Marks the current scene key as done in C_MainMenu before handing level end to C_Dark.
	/// </summary>
	public void f_Load () {
		
		C_MainMenu.f_SetDictType (C_MainMenu.m_CurentKeyScene, true);		
		C_Dark.instance.f_EndLvl(1);
	}
}
