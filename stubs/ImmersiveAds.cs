// Stand-in for the Immersv VR ad SDK (not rebuilt): the ad shows until the host closes it, then play goes back.
using UnityEngine;

public class ImmersiveAds
{
	public static ImmersiveAds ImmersvAdsInstance = new ImmersiveAds();
	public bool showing;

	public void showAd()
	{
		showing = true;
		Host.Log("ad: Immersv ad shown");
	}

	// Back to the ride when the timed ad paused it, else to the main menu.
	public void close()
	{
		if (!showing)
			return;
		showing = false;
		Host.Log("ad: Immersv ad closed");
		if (prefernces.autoCall)
			prefernces.instance.envOn();
		else
			Application.LoadLevel(1);
	}
}
