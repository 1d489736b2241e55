/*
 * When the scene starts, asks AdsManager for a banner and an AdMob interstitial.
 */
using UnityEngine;

public class ads : MonoBehaviour {
	
	void Start()
	{
		AdsManager.ShowBanner();
	
		AdsManager.ShowAdmobInterstitial();
	}
}
