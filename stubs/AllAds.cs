// Stand-in for the ad service: shows no ad and reaches no network; each call prints the ad that
// would show.
using UnityEngine;

public class AllAds
{
	static AllAds instance;

	public static AllAds Instance => instance ??= new AllAds();

	public void ShowInterstitialAd() => Debug.Log("[ad] interstitial");

	public void HZVidoAdsShow() => Debug.Log("[ad] video");

	public void Level_Complete() => Debug.Log("[ad] level complete");

	public void Level_Fail() => Debug.Log("[ad] level fail");
}
