// Stand-in for the Vungle video-ad plug-in (an ad service, not rebuilt): no ad network, it prints
// that a video ad plays.
public static class Vungle
{
	public static void playAd(bool incentivized, string user)
	{
		UnityEngine.Debug.Log("Vungle: a video ad plays");
	}
}
