// Stand-in for the banner, native and interstitial ad SDK (not rebuilt): prints what it would show.
using UnityEngine;

public class AdsManager
{
	public static AdsManager Instance = new AdsManager();

	public void showBanner()
	{
		Host.Log("ad: banner shown");
	}

	public void hideBanner()
	{
		Host.Log("ad: banner hidden");
	}

	public void showNativeAds(string size)
	{
		Host.Log("ad: " + size + " native ad shown");
	}

	public void hideLargeNativeAd()
	{
		Host.Log("ad: large native ad hidden");
	}

	public void showUnityHeyzapApplovin()
	{
		Host.Log("ad: full-screen video ad shown");
	}

	public void ShowInterstitail()
	{
		Host.Log("ad: interstitial shown");
	}
}
