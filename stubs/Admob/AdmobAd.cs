// Stand-in for the AdMob ad plugin, an ad service that is not rebuilt: no network; a load marks an
// interstitial ready and a show prints that it was shown.
using System;

public class AdmobAd
{
	static readonly AdmobAd instance = new AdmobAd();

	public static AdmobAd Instance()
	{
		return instance;
	}

	public void LoadInterstitialAd(bool reload)
	{
		AdmobAdListener.checkIfLoaded = true;
	}

	public void ShowInterstitialAd()
	{
		Console.WriteLine("Interstitial ad shown");
		AdmobAdListener.checkIfLoaded = false;
	}
}

public class AdmobAdListener
{
	public static bool checkIfLoaded;
}
