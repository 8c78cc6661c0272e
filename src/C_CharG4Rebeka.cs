/*
 * Moves a character toward its public dest point each frame and, on arrival, sets the animator's
 * "Game" integer. The scene controller sets dest, canMove and an animation, then calls f_Move. A
 * character with m_IsPepa set makes two legs. On reaching the first point it takes m_PeppaGoBad
 * from the controller as its new target, sets "UpLadder", and plays index 6 only after the second
 * arrival. Other characters play 6 after a single leg.
 */
using UnityEngine;

public class C_CharG4Rebeka : MonoBehaviour {
	
	Animator ma_Animator;	
	public bool canMove;
	public SpriteRenderer msr_Item;	
	public SpriteRenderer msr_Item1;
	/// <summary>
	/// m_CanJump lets the arrival branch run once per leg; it is set true again only when Peppa
	/// starts her second leg.
	/// </summary>
	bool m_CanJump = true;
	bool m_goStairs = true;
	public C_GameRebeka_BadRoom mc_Game;
	public bool m_IsPepa;
	public Vector3 dest = new Vector3();
	// Use this for initialization
	void Start () {		
		ma_Animator = gameObject.GetComponent <Animator>();
	}
	
	// LateUpdate is called once per frame
	void LateUpdate () {
		
		f_Move();		
	}	
	
	public void f_Move(){	

		if(canMove){
			// The speed is 5 units per second. MoveTowards never overshoots, so dest is reached
			// exactly and the 0.001 check below succeeds.
			transform.position = Vector3.MoveTowards(transform.position, dest, Time.deltaTime * 5f);
				if(m_IsPepa){	
						print(Vector2.Distance(transform.position, dest)+"posc"+
					      transform.position+"<>"+dest);
				print(m_CanJump); }		
			}
		// This runs even when canMove is false, so it is m_CanJump alone that stops the arrival
		// actions from repeating every frame.
		if (Vector2.Distance(transform.position, dest) <= 0.001f && m_CanJump) {
			if(m_IsPepa){print(Vector3.Distance(transform.position, dest));}
				m_CanJump = false;
					canMove = false;

				if(!m_IsPepa){ f_SetAnimation(6);}					
				else if (m_IsPepa && m_goStairs)
					{print("peppastairs");
						m_goStairs = false;
						dest = mc_Game.m_PeppaGoBad;
						canMove = true;
						m_CanJump = true;
						print ("first dest");
						ma_Animator.SetBool("UpLadder", true);}
				else if (m_IsPepa && !m_goStairs)
					{print ("second dest");						
						f_SetAnimation(6);
					}
				
		}

	}	

	public void f_SetAnimation(int index){
				ma_Animator.SetInteger("Game",index);
		
		}
	public void f_Reset(){ma_Animator.SetInteger("Game",-1);}
	public void f_ItemOff(){print("Off");msr_Item.enabled=false;}
	public void f_ItemOn(){print("on)");msr_Item.enabled=true;}
	/// <summary>
	/// An index of -1 negates the x scale, which mirrors the sprite; 1 leaves it unchanged.
	/// </summary>
	public void f_Rotate(int index){ transform.localScale = new Vector3(transform.localScale.x * index, transform.localScale.y,transform.localScale.z);}
	public void f_Load(){C_MainMenu.f_SetDictType(C_MainMenu.m_CurentKeyScene, true); C_Dark.instance.f_EndLvl(1);}
	public void f_PlaySiund(int index){C_AudioInv.Instance.f_PLaySound(index);}
	public void f_BoxColof(){gameObject.GetComponent<BoxCollider>().enabled = false;}
}
