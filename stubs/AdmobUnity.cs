// Plain stand-in for the ad plug-in (ads are not rebuilt): it says what it would show.
using UnityEngine;

public class AdmobUnity {
	public void CreateInterstitial() { }
	public void ShowInterstitial() { Debug.Log("ad: interstitial shown"); }
	public void ShowBannerAd() { Debug.Log("ad: banner shown"); }
}
