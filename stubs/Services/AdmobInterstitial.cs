// Stand-in for the AdMob interstitial: no ad is shown here, it logs the ad.
using UnityEngine;

public class AdmobInterstitial : MonoBehaviour {
	public void ShowAdsOnFail(){
		Debug.Log("AdMob: interstitial shown");
	}
}
