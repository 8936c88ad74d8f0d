// Stand-ins for the analytics service (GoogleAnalyticsV3) and the ad service
// (AdmobVNTIS_Interstitial): not the services; each prints one line for each call, with what it was given.
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour {
	public void LogScreen(string title) {
		Debug.Log("GoogleAnalyticsV3.LogScreen " + title);
	}

	public void LogEvent(string eventCategory, string eventAction, string eventLabel, long value) {
		Debug.Log("GoogleAnalyticsV3.LogEvent " + eventCategory + " " + eventAction + " " + eventLabel + " " + value);
	}
}

public class AdmobVNTIS_Interstitial : MonoBehaviour {
	public void showInterstitial() {
		Debug.Log("AdmobVNTIS_Interstitial.showInterstitial");
	}
}
