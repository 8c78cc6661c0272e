/*
 * Tags a clickable object with the GameItem kind the room dispatches on.
 */
using UnityEngine;
using DarkTonic.MasterAudio;
using DordeTia;

public class C_GameItem : MonoBehaviour
{

	public C_Enums.GameItem me_ItemType;

	public C_Enums.GameItem f_GetType () {
		return me_ItemType;
	}
}
