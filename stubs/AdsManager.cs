// A plain stand-in for the ad services: each call records which ad was asked for. No network.
using System.Collections.Generic;

public static class AdsManager
{
	public static SortedSet<string> asked = new SortedSet<string>();

	public static void ShowBanner() { asked.Add("Banner"); }
	public static void ShowAdmobInterstitial() { asked.Add("AdmobInterstitial"); }
	public static void ShowLeadboltInterstial() { asked.Add("LeadboltInterstitial"); }
	public static void ShowHeyzapInterstitial() { asked.Add("HeyzapInterstitial"); }
}
