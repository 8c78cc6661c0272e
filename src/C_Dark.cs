using UnityEngine;
using System.Collections;

/// <summary>
/// The black cover of a scene: fades it in at the start, and out before the next level loads.
/// </summary>
public class C_Dark : MonoBehaviour
{
	public static C_Dark instance;
	public SpriteRenderer msr_Dark;
	public float m_FadeTime = 1f;

	void Awake ()
	{
		instance = this;
	}

	public void f_StarScene ()
	{
		StartCoroutine (c_Fade (1, 0, -1));
	}

	public void f_EndLvl (int level)
	{
		StartCoroutine (c_Fade (0, 1, level));
	}

	/// <summary>
	/// A level below 0 loads nothing.
	/// </summary>
	IEnumerator c_Fade (float from, float to, int level)
	{
		for (float time = 0; time < m_FadeTime; time += Time.deltaTime) {
			msr_Dark.color = new Color (0, 0, 0, from + (to - from) * time / m_FadeTime);
			yield return null;
		}
		msr_Dark.color = new Color (0, 0, 0, to);
		if (level >= 0) {
			Application.LoadLevel (level);
		}
	}
}
