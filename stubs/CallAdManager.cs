// Stand-in for the VAST video ad SDK's camera component (not rebuilt): prints what it would show.
using UnityEngine;

public class CallAdManager : MonoBehaviour
{
	public void call_Vast2D()
	{
		Host.Log("ad: 2D VAST ad requested");
	}

	public void call_Vast3D()
	{
		Host.Log("ad: 3D VAST ad requested");
	}

	public void call_ShowCachedAd()
	{
		Host.Log("ad: cached VAST ad shown");
	}
}
