/*
 * Creates an AdmobUnity instance on Start and shows a banner ad.
 */
using UnityEngine;

public class Start_Admob : MonoBehaviour {
		private AdmobUnity banner;
		// Use this for initialization
		void Start () {
            banner = new AdmobUnity();
            banner.ShowBannerAd();
           
		}
}
