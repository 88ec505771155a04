using System;
using UnityEngine;

/// <summary>
/// The game's ad front, on the same object as ObvoFenAdsManager and kept across scenes. The native
/// side's answers reach it by SendMessage to that object.
/// </summary>
public class ADManager : MonoBehaviour
{
    public static ADManager _instance;

    /// <summary>
    /// 1 when the native side reports package type AD, else 0.
    /// </summary>
    public int ggtype;

    private Action videoSuccess;

    private void Awake()
    {
        // The first one stays.
        if (_instance == null)
        {
            _instance = this;
        }
    }

    public int getGGType()
    {
        return ggtype;
    }

    public void CallBackPackageType(string _packageType)
    {
        ggtype = _packageType == "AD" ? 1 : 0;
    }

    public void showInsert()
    {
        ObvoFenAdsManager._instance.showInterstitialAd();
    }

    /// <summary>
    /// success runs once, when the video's reward callback arrives; fail is not called back.
    /// </summary>
    public void showVideo(Action success, Action fail)
    {
        videoSuccess = success;
        ObvoFenAdsManager._instance.showRewardedVideoAd();
    }

    public void CallBackVideoRewardAd()
    {
        Action success = videoSuccess;
        videoSuccess = null;
        success?.Invoke();
    }

    public void exitGame()
    {
        IronSource.Agent.Call_BackPressed();
    }
}
