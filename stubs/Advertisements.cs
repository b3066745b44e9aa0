// Stand-in for the Unity Ads namespace (not rebuilt): nothing in it is called.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
	}
}
