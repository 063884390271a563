// Stands in for AndroidAdMobController, the ads plugin: no ad network is reached here, so it only logs what it was asked.
using UnityEngine;

public class AndroidAdMobController
{
	public static readonly AndroidAdMobController instance = new AndroidAdMobController();

	public void LoadInterstitialAd (){
		Debug.Log("ads: interstitial load asked (no ad exists here)");
	}
	public void ShowInterstitialAd (){
		Debug.Log("ads: interstitial show asked (no ad exists here)");
	}
}
