// Stands in for the ad service: the component of the "Ads" object. It shows no ad, and prints which one would show.
using UnityEngine;

public class Ads : MonoBehaviour
{
	void ShowAds() => Engine.Say("ad: an ad would show");

	void ShowInterstitial() => Engine.Say("ad: an interstitial would show");
}
