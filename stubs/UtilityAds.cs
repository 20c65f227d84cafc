// Stand-in for the ad service: no ad is shown. It logs where an interstitial would show and counts
// the calls.
using UnityEngine;
public class UtilityAds
{
	public static int shownCount;

	public static void ShowAds()
	{
		shownCount++;
		Debug.Log("An interstitial ad would show now");
	}
}
