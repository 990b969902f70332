/*
 * When the game-over scene starts, shows an interstitial if one is ready, then requests another
 * one second later.
 */
using UnityEngine;

public class applyAddGameOverScene : MonoBehaviour 
{
    void Awake()
    {
        Invoke("loadAD", 0);
    }

    public void loadAD()
    {
        Debug.Log("yoAD");
        if (AdmobAdListener.checkIfLoaded)
        {
            AdmobAd.Instance().ShowInterstitialAd();
        }
        Invoke("LoadAgain", 1);

    }

    void LoadAgain()
    {
        AdmobAd.Instance().LoadInterstitialAd(true);
    }
	
}
