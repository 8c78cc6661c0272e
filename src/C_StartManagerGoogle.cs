using UnityEngine;

public class C_StartManagerGoogle : MonoBehaviour
{
	public bool isManager;
	
	// Use this for initialization
	void Awake ()
	{
		// Survives scene loads. The isManager branch has an empty body.
		DontDestroyOnLoad (this);
		if (isManager) {
		}
	}
	
}
