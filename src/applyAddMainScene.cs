/*
 * Requests an interstitial with argument false as soon as the menu scene starts.
 */
using UnityEngine;

public class applyAddMainScene : MonoBehaviour {

    void Awake()
    {
        Invoke("loadAD", 0);
    }

    void loadAD()
    {
        AdmobAd.Instance().LoadInterstitialAd(false);
    }
}
