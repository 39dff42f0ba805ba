// Stand-ins for two outside parts bought for the engine (not the real ones): the tk2d sprite,
// which only remembers the sprite name it was set to, and the AdMob plugin, which shows no ad
// and only counts and logs each request.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
    public string spriteName;

    public void SetSprite(string newSpriteName) => spriteName = newSpriteName;
}

public class AdmobAd
{
    static readonly AdmobAd instance = new();

    public int interstitialRequests;

    public static AdmobAd Instance() => instance;

    public void LoadInterstitialAd()
    {
        interstitialRequests++;
        Debug.Log("Ad stand-in: interstitial ad requested (" + interstitialRequests + "), none shown");
    }
}
