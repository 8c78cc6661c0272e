/// <summary>
/// Shows the interstitial ad through ManagerGoogle.
/// </summary>
public class C_StartGoogle
{
	public static void f_InterStart ()
	{
		ManagerGoogle.Instance.ShowInterstitial ();
	}
}
