/*
 * Checks the title, the exit popup and the level select through Play's host commands, with
 * Play.Start clearing prefs and singletons before each run.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    [Fact]
    public void TitleRunsToTheWheelsAndEscapeOpensTheExitPopup()
    {
        Play.Start();
        Play.Do("wait 7");
        Assert.True(Play.Find("WheelBg").GetComponent<Animator>().enabled);
        Assert.True(Play.Find("WheelBg2").GetComponent<Animator>().enabled);
        // Escape shows the exit popup and hides Play and Rate; No closes it, and Rate returns.
        Play.Do("key Escape");
        Assert.NotNull(Play.Find("ExitPopBg"));
        Assert.Null(Play.Find("Play"));
        Assert.Null(Play.Find("Rate"));
        Play.Do("press No");
        Assert.Null(Play.Find("ExitPopBg"));
        Assert.NotNull(Play.Find("Rate"));
        // Rate, then Escape and Yes, prints the store link and quits the engine. Start then builds
        // a fresh world so Play can be pressed.
        Play.Do("press Rate\nkey Escape\npress Yes");
        Assert.True(Play.Said("url: market://details?id=com.example.stadium"));
        Assert.True(Engine.HasQuit);
        Play.Start();
        Play.Do("press Play");
        Assert.NotNull(Play.Find("SelectionS"));
    }

    [Fact]
    public void LevelSelectOpensOnlyUnlockedLevels()
    {
        Play.Start(1);
        // With fresh prefs, BubbleNumber2 is locked, so the host reports the refused press and no
        // loading fill appears. BubbleNumber1 then loads the construction site after an ad.
        Play.Do("wait 0.1\npress BubbleNumber2\nwait 1");
        Assert.True(Play.Said("cannot: BubbleNumber2 can't be pressed now"));
        Assert.Null(Play.Find("Fill"));
        Play.Do("press BubbleNumber1\nwait 8");
        Assert.True(Play.Said("ad: interstitial shown"));
        Assert.NotNull(Play.Find("ConstructionSite"));
    }

    [Fact]
    public void LevelSelectLocksOnlyAStoredZero()
    {
        Play.Start();
        // The prefs are stored after Start and before scene 1 loads, so the level select reads
        // them. Level3 holds 2 rather than 1 and still unlocks, while Level4 was cleared by Start
        // and stays locked.
        PlayerPrefs.SetInt(AppConstants.Level2, 1);
        PlayerPrefs.SetInt(AppConstants.Level3, 2);
        Play.Do("load 1\nwait 0.1");
        Assert.True(Play.Find("BubbleNumber2").GetComponent<Button>().enabled);
        Assert.Equal(0, Play.Alpha("lock2"));
        Assert.True(Play.Find("BubbleNumber3").GetComponent<Button>().enabled);
        Assert.False(Play.Find("BubbleNumber4").GetComponent<Button>().enabled);
        Assert.Equal(1, Play.Alpha("lock4"));
    }
}
