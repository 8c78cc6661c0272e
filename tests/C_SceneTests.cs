/*
 * Plays each of the eight menu scenes from a fresh start and checks its printed trace. f_Scene
 * always reaches the windows, enters the scene with one second's wait and asserts its level
 * loaded. f_AssertFinished reads only the output after the last return to level 1. Expected
 * strings use exact line order, so a line appearing directly after a "> " command line means that
 * command printed nothing else.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>
/// The eight scenes, each from its window in the menu to the greyed window back there, with the
/// rules of its taps and timers.
/// </summary>
public class C_SceneTests
{
	/// <summary>
	/// Window key maps to level key + 1; for example, key 3 taps window3 and expects "level 4
	/// loads" before the extra commands run.
	/// </summary>
	static string f_Scene (int key, params string[] commands)
	{
		string output = C_Play.f_Play (C_Play.f_With (C_Play.ms_ToWindows, new[] { "tap window" + key, "wait 1" }, commands));
		Assert.Contains ("level " + (key + 1) + " loads", output);
		return output;
	}

	/// <summary>
	/// key % 8 + 1 is the next window round the eight: key 3 checks grey4 and key 8 checks grey1,
	/// so finishing one scene must not grey another.
	/// </summary>
	static void f_AssertFinished (string output, int key)
	{
		string back = output.Substring (output.LastIndexOf ("level 1 loads"));
		Assert.Contains ("grey" + key + " is active", back);
		Assert.DoesNotContain ("grey" + (key % 8 + 1) + " is active", back);
	}

	/// <summary>
	/// Before "show papa", each of the six papa taps must switch channel and play one of tv sounds
	/// 1 to 3, with neither Game 6 nor night reached. The tap after it prints channel, activates
	/// channel0 with sound7 and sets Game 6 for both parents. The lamp then plays the end audio,
	/// and 0.1 seconds later ENG/1 plays.
	/// </summary>
	[Fact]
	public void f_LivingRoomSwitchesSixChannelsBeforeSleep ()
	{
		string[] papaTaps = Enumerable.Repeat ("tap papa", 6).ToArray ();
		string output = f_Scene (1, C_Play.f_With (new[] { "wait 1", "tap mama", "tap Coach", "tap lamp", "wait 2", "send mama f_BoxOn", "send papa f_BoxOn" },
			papaTaps, new[] { "show papa", "tap papa", "tap lamp", "wait 0.1", "send papa f_LoadMain", "wait 1.1" }));
		string switching = output.Substring (0, output.IndexOf ("> show papa"));
		Assert.Equal (6, Regex.Matches (switching, "\nswitch\ntv plays sound[123]\n").Count);
		Assert.DoesNotContain ("Game = 6", switching);
		Assert.DoesNotContain ("night is active", switching);
		Assert.Contains ("> tap papa\nchannel", output);
		Assert.Contains ("channel0 is active\ntv plays sound7\nmama Animator Game = 6\nmama Animator back = False\npapa Animator Game = 6", output);
		Assert.Contains ("audio plays ENG/end/0\nlamp\nnight is active\nlampLight is inactive\nmama Animator Game = 8", output);
		Assert.Contains ("> wait 0.1\naudio plays ENG/1\n", output);
		f_AssertFinished (output, 1);
	}

	/// <summary>
	/// Food sets Game 3 and twenty seconds later the fish turns tired and goes to sleep; tapping it
	/// then gives Game 5 and the lamp swaps the lights before Game 4.
	/// </summary>
	[Fact]
	public void f_FishTurnsSleepyAfterTwentySeconds ()
	{
		string output = f_Scene (2, "tap food", "wait 20", "tap fish", "tap lamp", "send fish f_EndGame", "wait 1.1");
		Assert.Contains ("> tap food\neExit\nfish Animator Game = 3\n> wait 20\nfish Animator tired = True\nGoSleep\n> tap fish\nfish Animator Game = 5\n", output);
		Assert.Contains ("lampLight is inactive\ndarkLight is active\nlamp Animator Lamp = True\nfish Animator Game = 4", output);
		f_AssertFinished (output, 2);
	}

	/// <summary>
	/// The lamp tapped before bedgeorge prints nothing. Once both beds are tapped and 3 seconds
	/// pass, the lamp plays the end audio, brings night and sets Game 6 for both children; 15
	/// seconds later, tapping georg gives Game 3.
	/// </summary>
	[Fact]
	public void f_BedRoomLampWaitsForBothBeds ()
	{
		string output = f_Scene (3, "tap bedpepa", "tap lamp", "tap bedgeorge", "wait 3", "tap lamp", "wait 15", "tap georg", "send peppa f_Load", "wait 1.1");
		Assert.Contains ("> tap lamp\n> tap bedgeorge", output);
		Assert.Contains ("peppa Animator UpLadder = True\n", output);
		Assert.Contains ("peppa Animator Game = 5\n", output);
		Assert.Contains ("> tap lamp\naudio plays ENG/end/0\nnight is active\ngeorg Animator Game = 6\npeppa Animator Game = 6", output);
		Assert.Contains ("> tap georg\ngeorg Animator Game = 3", output);
		f_AssertFinished (output, 3);
	}

	/// <summary>
	/// The early lamp tap prints nothing. Papa taps cycle Game 0, 4, 5, 2 with sounds 9 and 11, and
	/// rabbit taps alternate 1, 2, 1. During the ten-second wait any number of sleep lines may
	/// print, and the next rabbit tap still gives 2. The lamp ends with night and Game 3 for both
	/// parents.
	/// </summary>
	[Fact]
	public void f_ParentsReadTwiceAndCycleTheirRabbits ()
	{
		string output = f_Scene (4, "wait 0.1", "tap lamp", "tap papa", "tap bed", "wait 2", "send mama f_BoxOn", "send papa f_BoxOn",
			"tap papa", "tap papa", "tap papa", "tap paparebbit", "tap paparebbit", "tap paparebbit", "wait 10", "tap paparebbit", "tap lamp",
			"send mama f_LoadMain", "wait 1.1");
		Assert.Contains ("> tap lamp\n> tap papa\nplays sound9 at (0.00, 0.00, 0.00)\npapa Animator Game = 0", output);
		Assert.Contains ("> tap papa\npapa Animator Game = 4\n> tap papa\npapa Animator Game = 5\n> tap papa\nplays sound11 at (0.00, 0.00, 0.00)\npapa Animator Game = 2\n", output);
		Assert.Contains ("> tap paparebbit\npapa Animator Game = 1\n> tap paparebbit\npapa Animator Game = 2\n> tap paparebbit\npapa Animator Game = 1\n", output);
		Assert.Matches ("> wait 10\n(sleep\n)*> tap paparebbit\n(sleep\n)*papa Animator Game = 2\n", output);
		Assert.Contains ("night is active\nmama Animator Game = 3\npapa Animator Game = 3", output);
		f_AssertFinished (output, 4);
	}

	/// <summary>
	/// The pepa bed moves the camera and sets peppa to Game 5. georg reaches Game 5 before "show
	/// georg" reports a scale of -1 on x. "second dest" precedes peppa's Game 6, the lamp gives
	/// Game 10 each, and both end at Game 4.
	/// </summary>
	[Fact]
	public void f_RebekaRoomSendsBothChildrenToBed ()
	{
		string output = f_Scene (5, "tap bedpepa", "wait 1", "show georg", "wait 4", "tap lamp", "wait 15", "send peppa f_Load", "wait 1.1");
		Assert.Contains ("camera Animator move = True\npeppa Animator Game = 5", output);
		Assert.Matches ("georg Animator Game = 5\n(.*\n)*> show georg\ngeorg at .* scale \\(-1.00, 1.00, 1.00\\)", output);
		Assert.Contains ("second dest\npeppa Animator Game = 6", output);
		Assert.Contains ("night is active\ngeorg Animator Game = 10\npeppa Animator Game = 10", output);
		Assert.Contains ("peppa Animator Game = 4\ngeorg Animator Game = 4", output);
		f_AssertFinished (output, 5);
	}

	/// <summary>
	/// The first bedgeorge tap prints nothing; after f_BoxColBedOn the second plays sound6 and
	/// starts the walk. Two seconds later comes the jump. Tapping georg gives Game 5, the lamp
	/// gives Game 6 and light, and f_Dark brings night.
	/// </summary>
	[Fact]
	public void f_GiraffeWalksToBedOnceItIsFree ()
	{
		string output = f_Scene (6, "tap bear", "tap bedgeorge", "send georg f_BoxColBedOn", "tap bedgeorge", "wait 2", "tap georg", "tap lamp",
			"send georg f_Dark", "send georg f_Load", "wait 1.1");
		Assert.Contains ("> tap bear\ngeorg Animator Game = 2\n> tap bedgeorge\n> send georg f_BoxColBedOn\n> tap bedgeorge\nplays sound6", output);
		Assert.Contains ("georg Animator walk = True\n> wait 2\ngeorg Animator jump = True\n> tap georg\ngeorg Animator Game = 5", output);
		Assert.Contains ("georg Animator Game = 6\nlight Animator light = True\n> send georg f_Dark\nnight is active", output);
		f_AssertFinished (output, 6);
	}

	/// <summary>
	/// The lamp tapped between mama and bed prints nothing. The bed makes both parents walk, and
	/// the later lamp sets Game 3 each with light. Within twenty seconds both sleep, and after both
	/// f_Load sends the scene key 7 prints.
	/// </summary>
	[Fact]
	public void f_GiraffeParentsSleepAfterTheBed ()
	{
		string output = f_Scene (7, "tap mama", "tap lamp", "tap bed", "tap papa", "tap lamp", "wait 20", "send mama f_Load", "send papa f_Load", "wait 1.1");
		Assert.Contains ("> tap mama\nmama Animator Game = 0\n> tap lamp\n> tap bed\nmama Animator walk = True\npapa Animator walk = True\n> tap papa\npapa Animator Game = 1", output);
		Assert.Contains ("papa Animator Game = 3\nmama Animator Game = 3\nlight Animator light = True", output);
		Assert.Contains ("mama Animator sleep = True\npapa Animator sleep = True", output);
		Assert.Contains ("> send mama f_Load\n> send papa f_Load\n7\n", output);
		f_AssertFinished (output, 7);
	}

	/// <summary>
	/// The rabbit sets Game 2 and the phone clicks and prints 123 before Game 0. The lamp lights
	/// up, shows the stars and night, hides the sky and sets Game 4.
	/// </summary>
	[Fact]
	public void f_GrandmotherTurnsOffTheLight ()
	{
		string output = f_Scene (8, "tap gradyrabit", "tap phone", "tap lamp", "send grand f_LoadMain", "wait 1.1");
		Assert.Contains ("grand Animator Game = 2\n> tap phone\nclick\n123\ngrand Animator Game = 0", output);
		Assert.Contains ("lamp Animator light = True\nstars is active\nnight is active\nsky is inactive\ngrand Animator Game = 4", output);
		f_AssertFinished (output, 8);
	}

	/// <summary>
	/// Thirteen seconds in, a bandgo tap gives Game 1 and the same tap two seconds later gives Game
	/// 2.
	/// </summary>
	[Fact]
	public void f_GrandmotherIsSleepyAfterHerTime ()
	{
		string output = f_Scene (8, "wait 13", "tap bandgo", "wait 2", "tap bandgo");
		Assert.Contains ("> wait 13\n> tap bandgo\nclick\n123\ngrand Animator Game = 1\n> wait 2\n> tap bandgo\nclick\n123\ngrand Animator Game = 2\n", output);
	}

	/// <summary>
	/// Each window 1 to 8 is entered, half a second passes and escape returns straight to level 1.
	/// That gives eight returns in all, and no grey line is ever printed, so leaving by escape
	/// never marks a scene finished.
	/// </summary>
	[Fact]
	public void f_EscapeLeavesEachSceneUnfinished ()
	{
		string output = C_Play.f_Play (C_Play.f_With (C_Play.ms_ToWindows, Enumerable.Range (1, 8).SelectMany (k => new[] { "tap window" + k, "wait 0.5", "key escape" }).ToArray ()));
		Assert.Equal (8, Regex.Matches (output, "> key escape\nlevel 1 loads\n").Count);
		Assert.DoesNotContain ("grey", output);
	}
}
