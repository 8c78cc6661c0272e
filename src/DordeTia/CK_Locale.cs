using UnityEngine;

namespace DordeTia
{
	public class CK_Locale
	{
		/// <summary>
		/// In the order of the menu's language panel. The clips of a language lie in the Resources
		/// folder of its name.
		/// </summary>
		public enum me_Local
		{
			ENG,
			RUS,
			GER,
			FRA,
			ISP,
			ITAL,
			PORT
		}

		/// <summary>
		/// ENG for a system language that is not listed.
		/// </summary>
		public static me_Local f_GetLang ()
		{
			switch (Application.systemLanguage) {
			case SystemLanguage.Russian:
				return me_Local.RUS;
			case SystemLanguage.German:
				return me_Local.GER;
			case SystemLanguage.French:
				return me_Local.FRA;
			case SystemLanguage.Spanish:
				return me_Local.ISP;
			case SystemLanguage.Italian:
				return me_Local.ITAL;
			case SystemLanguage.Portuguese:
				return me_Local.PORT;
			default:
				return me_Local.ENG;
			}
		}
	}
}
