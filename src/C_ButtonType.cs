using UnityEngine;

/// <summary>
/// A menu button. A press shrinks it; the release restores it and gives its type.
/// </summary>
public class C_ButtonType : MonoBehaviour
{
	public C_Enums.ButtonType me_ButtonType;
	Vector3 m_Scale;

	public C_ButtonType f_StartScaleDown ()
	{
		m_Scale = transform.localScale;
		transform.localScale = m_Scale * 0.9f;
		return this;
	}

	public C_Enums.ButtonType f_StartScaleUp ()
	{
		transform.localScale = m_Scale;
		return me_ButtonType;
	}
}
