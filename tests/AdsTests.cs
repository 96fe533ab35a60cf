/*
 * Checks through the Play helpers that TsAdsManager's two store-link calls print url lines only
 * until Escape is pressed, and that a Unity ad request also prints the interstitial line.
 */
using Xunit;

public class AdsTests
{
    [Fact]
    public void StoreLinksOpenOnlyWhileTheExitDialogIsClosed()
    {
        Play.Start();
        Play.Do("wait 0.1");
        TsAdsManager.RateUs();
        TsAdsManager.LoadMoreFun();
        Assert.True(Play.Said("url: market://details?id=com.example.stadium"));
        Assert.True(Play.Said("url: market://search?q=pub:Example Publisher A"));
        Play.Do("key Escape");
        // Emptying the captured output means Said sees only what the two later calls print.
        Play.Output.GetStringBuilder().Clear();
        TsAdsManager.RateUs();
        TsAdsManager.LoadMoreFun();
        Assert.False(Play.Said("url:"));
    }

    [Fact]
    public void UnityAdFallsBackToTheAdmobInterstitial()
    {
        Play.Start();
        Play.Do("wait 0.1");
        TsAdsManager.ShowUnityAd();
        Assert.True(Play.Said("ad: unity ads initialised"));
        Assert.True(Play.Said("ad: interstitial shown"));
    }
}
