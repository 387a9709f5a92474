// A plain stand-in for the AdMob plug-in's admobdemo: it shows no ad, it counts what is asked for.
using UnityEngine;

public static class admobdemo
{
	public static int interstitials;

	public static void ShowInterstitial()
	{
		interstitials++;
		Debug.Log("admobdemo: interstitial asked for (stand-in, no ad shown)");
	}
}
