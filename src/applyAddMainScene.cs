using UnityEngine;

public class applyAddMainScene : MonoBehaviour {

    void Awake()
    {
    }

    void loadAD()
    {
        // LoadInterstitialAd is passed false here and true after a show.
        AdmobAd.Instance().LoadInterstitialAd(false);
    }
}
