/*
 * Checks, through the Play helpers, that the ad calls logged for the native side depend on the
 * package type and on the saved removeads pref. The AD package logs banner and splash calls and
 * reports type 1, and the WHITE package logs neither and reports type 0.
 */
using UnityEngine;
using Xunit;
using static Play;

public class AdsTests
{
    [Fact]
    public void OnlyTheAdPackageShowsAdsAndEventsReachTheNativeSide()
    {
        Start("AD");
        Do("wait 61");
        Assert.Equal(1, Count("[android] CallBannerAd"));
        Assert.Equal(1, Count("[android] CallSplashAd"));
        Assert.Equal(1, ADManager._instance.getGGType());
        // Start swaps in a fresh log writer, so the counts below cover only the WHITE run.
        Start("WHITE");
        Do("wait 61", "click Play");
        Assert.Equal(0, ADManager._instance.getGGType());
        Assert.Equal(0, Count("[android] CallBannerAd"));
        Assert.Equal(0, Count("[android] CallInterstialAd"));
        Assert.Equal(1, Count("[android] CallPackageType"));
    }

    [Fact]
    public void RemoveadsStopsBannersAndInterstitialsButNotVideos()
    {
        Level(0, "AD", ("removeads", 1));
        // Video rewards still go out with removeads set: the speed video is logged once and its
        // pref is counted.
        Do("click TextOK", "wait 61", "click Pause", "click Resume", "click ShowSpeed", "click Speed");
        Assert.Equal(0, Count("[android] CallBannerAd"));
        Assert.Equal(0, Count("[android] CallInterstialAd"));
        Assert.Equal(1, Count("[android] CallVideoRewardAd"));
        Assert.Equal(1, Pref("观看次视频"));
    }
}
