// Stand-in for the game's AdsManager, its link to the ad networks. Ad services are not rebuilt here:
// each call prints one line naming the ad asked for; nothing is shown and nothing is paid.
using System;

// The ad package's namespace, which menuscript and levelselection name in a using.
namespace UnityEngine.Advertisements { }

public class AdsManager {

	public static readonly AdsManager Instance = new AdsManager();

	public void ShowHeyzappadd () { Ask("Heyzap"); }
	public void ShowUnityAddAndAdmob () { Ask("Unity Ads and AdMob"); }
	public void ShowInterstitial () { Ask("interstitial"); }
	public void ShowStartApp () { Ask("StartApp"); }
	public void ShowUnityAddAndHeyzapp () { Ask("Unity Ads and Heyzap"); }

	void Ask (string ad) {
		Console.WriteLine("ad asked for: " + ad);
	}
}
