/*
 * Controls the giraffe: Animator parameters, the blanket, plane and horse sprites, and a walk to
 * dest. C_GirafMain sets dest, canMove and the animation states, and the public no-argument
 * methods toggle sprites and colliders. Arrival ends the walk with a jump and re-enables the
 * collider at a shifted center.
 */
using UnityEngine;

public class C_Giraf : MonoBehaviour
{
	private Animator ma_Animator;
	public Vector3 dest;
	public bool canMove;
	public SpriteRenderer sprenOdejalo;
	public SpriteRenderer sprenPlane;
	public SpriteRenderer sprenHorse;
	public bool m_load;


	void Start ()
	{
		ma_Animator = GetComponent<Animator> ();
	}

	void Update ()
	{
		f_Move ();
	}

	public void f_SpriteOff ()
	{
		sprenOdejalo.enabled = false;
	}

	public void f_BoxColBedOn ()
	{
		C_GirafMain.instance.ms_BoxBed.enabled = true;
	}

	public void f_SpritePlaneOFF ()
	{
		sprenPlane.enabled = false;
	}

	public void f_SpriteHorseOFF ()
	{
		sprenHorse.enabled = false;
	}
	public void f_SpritePlaneOn ()
	{
		sprenPlane.enabled = true;
	}

	public void f_SpriteHorseOn ()
	{
		sprenHorse.enabled = true;
	}

	public void f_Reset ()
	{
		ma_Animator.SetInteger ("Game", -1);
	}

	public void f_SetAnimation (int count)
	{
		ma_Animator.SetInteger ("Game", count);
	}

	public void f_SetAnimation (string anName, bool type)
	{
		ma_Animator.SetBool (anName, type);
	}

	public void f_BoxColof ()
	{
		gameObject.GetComponent<BoxCollider> ().enabled = false;
	}

	public void f_Move ()
	{
		if (canMove) {
			transform.position = Vector3.MoveTowards (transform.position, dest, Time.deltaTime * 5f);
		}
		// Vector2.Distance compares only x and y. MoveTowards lands exactly on dest, so the tight
		// 0.001 bound is reached, and the canMove check makes the arrival step run once per walk.
		if (Vector2.Distance (transform.position, dest) <= 0.001f) {
			if (canMove) {
				canMove = false;
				f_SetAnimation ("jump", true);
				// The collider center is moved to a fixed offset before it is re-enabled at the
				// new spot.
				gameObject.GetComponent<BoxCollider> ().center = new Vector3 (5.21f, 2.36f, 0);
				gameObject.GetComponent<BoxCollider> ().enabled = true;
			}
		}
	}

	public void f_Rotate (int index)
	{
		// Multiplies the x scale by index, so -1 mirrors the giraffe and a second -1 restores it.
		transform.localScale = new Vector3 (transform.localScale.x * index, transform.localScale.y, transform.localScale.z);
	}

	public void f_Load ()
	{
		// Only an instance with m_load set marks the current scene complete and ends the level.
		if (m_load) {
			print (C_MainMenu.m_CurentKeyScene);
			C_MainMenu.f_SetDictType (C_MainMenu.m_CurentKeyScene, true);
			C_Dark.instance.f_EndLvl (1);

		}

	}

	public void f_PlaySound (int index)
	{
		// m_load chooses the sound index; without it, the next sound is played, e.g. 3 becomes 4.
		if (m_load) {
			C_AudioInv.Instance.f_PLaySound (index);
		} else {
			C_AudioInv.Instance.f_PLaySound (index + 1);
		}
	}
	public void f_PlaySoundPar (int index)
	{
		C_AudioInv.Instance.f_PLaySound (index);	
	}
}
