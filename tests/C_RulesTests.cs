/*
 * Checks across launches how the system UI culture picks the language of the start audio and of
 * the rate window, and that every launch adds one to the stored launch count.
 */
using System.Globalization;
using DordeTia;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules that the added classes carry and the first commit's code rests on.
/// </summary>
public class C_RulesTests
{
	/// <summary>
	/// For example, de-DE climbs to the neutral "de", whose English name "German" parses to a
	/// SystemLanguage. uk-UA gives Ukrainian, which the locale maps to ENG but the rate window to
	/// RUS. ja-JP gives "Japanese", which is absent, so Unknown and ENG.
	/// </summary>
	[Theory]
	[InlineData ("de-DE", CK_Locale.me_Local.GER, Enums.Local.GER)]
	[InlineData ("uk-UA", CK_Locale.me_Local.ENG, Enums.Local.RUS)]
	[InlineData ("ja-JP", CK_Locale.me_Local.ENG, Enums.Local.ENG)]
	public void f_LanguageFollowsTheSystem (string culture, CK_Locale.me_Local locale, Enums.Local rateLocale)
	{
		C_Play.f_Play ();
		// The culture is set only after f_Play because f_Play forces en-US, while f_Launch leaves
		// the culture as it is.
		CultureInfo.CurrentUICulture = new CultureInfo (culture);
		C_Play.f_Launch ("wait 3");
		Assert.Equal (locale, C_Start.me_Locale);
		Assert.Equal (rateLocale, CK_RateUs.Instance.me_Locale);
		Assert.StartsWith (locale + "/start/", C_Audio.instance.ml_AudioStart [0].name);
	}

	/// <summary>
	/// f_Play deletes the preferences first, so a single launch must store exactly 1.
	/// </summary>
	[Fact]
	public void f_EachLaunchIsCounted ()
	{
		C_Play.f_Play ();
		Assert.Equal (1, PlayerPrefs.GetInt (CK_RateUs.k_Rate));
		C_Play.f_Launch ();
		Assert.Equal (2, PlayerPrefs.GetInt (CK_RateUs.k_Rate));
	}
}
