using UnityEngine;

namespace DordeTia
{
	/// <summary>
	/// The rate-us window's texts and voice in one language.
	/// </summary>
	[System.Serializable]
	public class CK_RateUsLang
	{
		public Enums.Local me_Local;
		public string RateUsText0;
		public string RateUsText1;
		public AudioClip RateVoise;
	}
}
