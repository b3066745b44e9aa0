// Stand-in for the share plugin (not rebuilt): prints what it would share.
using UnityEngine;

public static class SocialNetworks
{
	public static void ShareURL(string text, string url)
	{
		Host.Log("shares \"" + text + "\" " + url);
	}
}
