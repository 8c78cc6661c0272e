/*
 * Drives whole launches of the example through C_Play with scripted commands, then checks the
 * printed output and the scripts' static state for the start screen, language panel, menu camera,
 * store buttons, scene windows, the escape key and the rate window. Each f_Play begins with no
 * stored preferences and an en-US culture. f_Launch keeps the PlayerPrefs file, so a test can span
 * several launches and watch the launch count grow. Tests run one at a time because of the
 * assembly attribute in C_Play, which matters since they share statics and one preferences file.
 */
using System.Linq;
using DordeTia;
using UnityEngine;
using Xunit;

/// <summary>
/// The start and the menu: one test a job, through the example's commands, then their rules.
/// </summary>
public class C_MenuTests
{
	/// <summary>
	/// These are two separate fresh launches: after 2.9 seconds the Google init line is printed but
	/// level 1 has not loaded, and a launch waiting 3 seconds has loaded it, with the English start
	/// clips named 0 then 1.
	/// </summary>
	[Fact]
	public void f_StartLoadsTheMenuAfterThreeSeconds ()
	{
		string early = C_Play.f_Play ("wait 2.9");
		Assert.Contains ("ManagerGoogle: Init", early);
		Assert.DoesNotContain ("level 1 loads", early);
		Assert.Contains ("level 1 loads", C_Play.f_Play ("wait 3"));
		Assert.Equal (new[] { "ENG/start/0", "ENG/start/1" }, C_Audio.instance.ml_AudioStart.Select (c => c.name));
	}

	/// <summary>
	/// One ArrowDown press gives language index 1 and Russian menu audio. The second launch presses
	/// "f_ArrouUp" once and then ArrowDown seven times, and the index must end at 6 with Portuguese
	/// end audio, not beyond.
	/// </summary>
	[Fact]
	public void f_LanguageArrowsStayWithinThePanel ()
	{
		C_Play.f_Play ("wait 3", "send lang f_ArrowDown", "wait 0.5");
		Assert.Equal (1, C_Lang.curentLangCount);
		Assert.Equal ("RUS/menu/0", C_Audio.instance.ml_AudioMenu [0].name);
		C_Play.f_Play (Enumerable.Repeat (new[] { "send lang f_ArrowDown", "wait 0.5" }, 7).SelectMany (c => c).Prepend ("send lang f_ArrouUp").Prepend ("wait 3").ToArray ());
		Assert.Equal (6, C_Lang.curentLangCount);
		Assert.Equal ("PORT/end/0", C_Audio.instance.ml_AudioEnd [0].name);
	}

	/// <summary>
	/// The output must hold, in this order, the menu's night music, the button sound, a printed 0
	/// and the English menu audio; the camera must end at y 0 with m_isStart set.
	/// </summary>
	[Fact]
	public void f_PlayGlidesDownToTheWindows ()
	{
		string output = C_Play.f_Play ("wait 3", "tap play", "wait 5");
		Assert.Contains ("menu plays nightMusic\nplays button0 at (0.00, 0.00, 0.00)\n0\naudio plays ENG/menu/0\n", output);
		Assert.Contains ("camdown", output);
		Assert.Equal (0, Camera.main.transform.position.y);
		Assert.True (C_MainMenu.m_isStart);
	}

	/// <summary>
	/// The second page has nothing after "id=", as the newline right after it shows; the rate
	/// button's key is then 666.
	/// </summary>
	[Fact]
	public void f_StoreButtonsOpenTheirPages ()
	{
		string output = C_Play.f_Play ("wait 3", "tap rate", "tap pro", "tap site");
		Assert.Contains ("opens market://details?id=com.example.goodnight", output);
		Assert.Contains ("opens market://details?id=\n", output);
		Assert.Contains ("opens market://search?q=pub:Example+Studio", output);
		Assert.Equal (666, CK_RateUs.f_GetKey (CK_RateUs.k_RateButton));
	}

	/// <summary>
	/// Window n loads level n + 1, so window5 gives level 6, and the menu audio stops just before
	/// the load.
	/// </summary>
	[Fact]
	public void f_WindowLoadsItsScene ()
	{
		string output = C_Play.f_Play (C_Play.f_With (C_Play.ms_ToWindows, new[] { "tap window5" }));
		Assert.Contains ("audio stops ENG/menu/0\nlevel 6 loads", output);
		Assert.Equal (5, C_MainMenu.m_CurentKeyScene);
	}

	/// <summary>
	/// The first escape prints "up", brings the camera back to y 12 and clears m_isStart; a second
	/// escape five seconds later must end the output with exit then the stub's "quits" line.
	/// </summary>
	[Fact]
	public void f_EscapeGoesUpThenQuits ()
	{
		string output = C_Play.f_Play (C_Play.f_With (C_Play.ms_ToWindows, new[] { "key escape", "wait 5", "key escape", "wait 1" }));
		Assert.Contains ("up\n", output);
		Assert.Equal (12, Camera.main.transform.position.y);
		Assert.False (C_MainMenu.m_isStart);
		Assert.EndsWith ("exit\nquits\n", output);
	}

	/// <summary>
	/// After the scene's end and 1.1 seconds, an interstitial is shown. Back in the menu, grey3
	/// turns active and window3's collider is disabled. The push-service line may only appear
	/// during the last 0.1-second wait, after the 3.9 seconds that print nothing.
	/// </summary>
	[Fact]
	public void f_BackFromAFinishedSceneGreysItsWindow ()
	{
		string output = C_Play.f_Play (C_Play.f_With (C_Play.ms_ToWindows, new[] { "tap window3", "send peppa f_Load", "wait 1.1", "wait 3.9", "wait 0.1" }));
		Assert.Contains ("ManagerGoogle: ShowInterstitial", output);
		Assert.Contains ("grey3 is active", output);
		Assert.False (Engine.Find ("window3").GetComponent<BoxCollider> ().enabled);
		Assert.EndsWith ("> wait 3.9\n> wait 0.1\nPsvPushService: PSInit icon_app, New Message!, \n", output);
	}

	/// <summary>
	/// The launch count runs 1, 2, 3, 4 across these four launches. The rate window sits at y 25 on
	/// the second launch and at 12.9 on the third. There, three stars and ok rate: star 3 is
	/// opaque, star 4 is half-transparent, and the market page opens. On the fourth launch the
	/// window is back at 25.
	/// </summary>
	[Fact]
	public void f_RateWindowComesOnTheThirdLaunch ()
	{
		C_Play.f_Play ();
		C_Play.f_Launch ("wait 5");
		Assert.Equal (25, CK_RateUs.Instance.transform.position.y);
		C_Play.f_Launch ("wait 5");
		Assert.Equal (12.9f, CK_RateUs.Instance.transform.position.y);
		string output = C_Play.f_Launch ("wait 5", "tap 3", "tap ok");
		Assert.Contains ("Go_RATE", output);
		Assert.Equal (new Color (1, 1, 1, 1), Engine.Find ("3").GetComponent<SpriteRenderer> ().color);
		Assert.Equal (new Color (1, 1, 1, 0.5f), Engine.Find ("4").GetComponent<SpriteRenderer> ().color);
		Assert.Contains ("opens market://details?id=com.example.goodnight\nRATEEEE\nrateUs is inactive", output);
		C_Play.f_Launch ("wait 5");
		Assert.Equal (25, CK_RateUs.Instance.transform.position.y);
	}

	/// <summary>
	/// On the third launch, two stars and ok print NO RATE, reset the stored count to 0 and set the
	/// rate button key to -1. The count then climbs back to 3 over three more launches, and on the
	/// last one exit hides the window.
	/// </summary>
	[Fact]
	public void f_LowStarsResetTheCountAndExitCloses ()
	{
		C_Play.f_Play ();
		C_Play.f_Launch ();
		string output = C_Play.f_Launch ("wait 5", "tap 2", "tap ok");
		Assert.Contains ("NO RATE", output);
		Assert.Contains ("RATEEEE False\nrateUs is inactive", output);
		Assert.Equal (0, PlayerPrefs.GetInt (CK_RateUs.k_Rate));
		Assert.Equal (-1, CK_RateUs.f_GetKey (CK_RateUs.k_RateButton));
		C_Play.f_Launch ();
		C_Play.f_Launch ();
		Assert.Contains ("rateUs is inactive", C_Play.f_Launch ("wait 5", "tap exit"));
	}

	/// <summary>
	/// Each of the eight windows is tapped in turn, its scene's ending is sent, and 1.1 seconds
	/// pass; for example, index 0 gives "tap window1", "send papa f_LoadMain", "wait 1.1". MoveUp
	/// must not appear before window8's tap. The greys clear only in the last 0.1 seconds, two
	/// seconds after the final return, and Couratine ends the output.
	/// </summary>
	[Fact]
	public void f_AllScenesFinishedResetAfterTwoSeconds ()
	{
		string[] ends = { "papa f_LoadMain", "fish f_EndGame", "peppa f_Load", "mama f_LoadMain", "peppa f_Load", "georg f_Load", "papa f_Load", "grand f_LoadMain" };
		string output = C_Play.f_Play (C_Play.f_With (C_Play.ms_ToWindows,
			ends.SelectMany ((end, i) => new[] { "tap window" + (i + 1), "send " + end, "wait 1.1" }).ToArray (), new[] { "wait 1.9", "wait 0.1" }));
		Assert.DoesNotContain ("MoveUp", output.Substring (0, output.IndexOf ("> tap window8")));
		Assert.Contains ("MoveUp", output);
		Assert.Contains ("> wait 0.1\ngrey1 is inactive", output);
		Assert.EndsWith ("grey8 is inactive\nCouratine\n", output);
	}
}
