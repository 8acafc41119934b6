// Stand-in for the AdMob plug-in's script: no ad network here; it counts and prints each interstitial asked for.
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	public int interstitialsAsked;
	public void ShowInterstitial() => print("AdMob interstitial asked for " + ++interstitialsAsked);
}
