/*
 * Shows an interstitial ad, trying Chartboost first and then AdMob, and falls back to a Unity Ads
 * video when neither has one ready. The static ads field holds the instance set in Awake.
 */
using UnityEngine;
using ChartboostSDK;
using GoogleMobileAds.Api;

public class Ads : MonoBehaviour
{
	public static Ads ads;
	public static bool bPlayedGame, bFirstShowed;
	InterstitialAd interstitial = new InterstitialAd ();

	void Awake () { ads = this; }

	public bool showChartboostOnly ()
	{
		if (Chartboost.hasInterstitial (CBLocation.Default)) {
			Chartboost.showInterstitial (CBLocation.Default);
			return true;
		}
		return false;
	}

	public bool showAdMobInterstitialOnly ()
	{
		if (interstitial.IsLoaded ()) {
			interstitial.Show ();
			return true;
		}
		return false;
	}

	public void showAllAds ()
	{
		// The && short-circuits, so AdMob is asked only when Chartboost showed nothing.
		if (!showChartboostOnly () && !showAdMobInterstitialOnly ())
			UnityAds.unityads.ShowAds ();
	}
}
