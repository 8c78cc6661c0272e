using UnityEngine;
using Xunit;

/// <summary>
/// One test a job, through the example's commands.
/// </summary>
public class C_JobTests
{
	[Fact]
	public void f_StartLoadsTheMenuAfterThreeSeconds ()
	{
		string early = C_Play.f_Play ("wait 2.9");
		Assert.Contains ("ManagerGoogle: Init", early);
		Assert.DoesNotContain ("level 1 loads", early);
		Assert.Contains ("level 1 loads", C_Play.f_Play ("wait 3"));
		Assert.Equal (new[] { "ENG/start/0", "ENG/start/1" }, C_Audio.instance.ml_AudioStart.ConvertAll (c => c.name));
	}
}
