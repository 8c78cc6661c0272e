// Stand-ins for the analytics, ad and push services' plug-ins, which are not rebuilt here: each
// writes one line of what it was asked, nothing more.
using UnityEngine;

public class GoogleAnalytics
{
	public static readonly GoogleAnalytics Instance = new GoogleAnalytics ();

	public void LogScreen (string title)
	{
		Engine.Write ("GoogleAnalytics: LogScreen " + title);
	}
}

public class ManagerGoogle
{
	public static readonly ManagerGoogle Instance = new ManagerGoogle ();

	public void Init ()
	{
		Engine.Write ("ManagerGoogle: Init");
	}

	public void ShowInterstitial ()
	{
		Engine.Write ("ManagerGoogle: ShowInterstitial");
	}
}

public class PsvPushService
{
	public static readonly PsvPushService Instance = new PsvPushService ();

	public void PSInit (string icon, string title, string text)
	{
		Engine.Write ("PsvPushService: PSInit " + icon + ", " + title + ", " + text);
	}
}
