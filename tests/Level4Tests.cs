/*
 * Plays scenes 10 to 12 through Play's host commands, each test starting from a fresh state. It
 * checks placed objects, animators, alpha values, counters and printed output, up to the return to
 * the main menu.
 */
using UnityEngine;
using Xunit;

public class Level4Tests
{
    const string Place = "drag 2.76 -1.66 0.3 0\nwait 1.2\n";

    [Fact]
    public void GroundFixPlacesSevenObjects()
    {
        Play.Start(10);
        Play.Do("wait 1.6\n" + string.Concat(System.Linq.Enumerable.Repeat(Place, 7)));
        // Seven placements alone do not load scene 11; the click that follows does.
        Assert.False(Play.Said("scene: 11 loaded"));
        Play.Do("click 5.28 -2.54\nwait 0.1");
        Assert.NotNull(Play.Find("MatchSchedule"));
    }

    [Fact]
    public void AnObjectDroppedShortGoesBack()
    {
        Play.Start(10);
        Play.Do("wait 1.6\ndrag 2.76 -1.66 1.5 -1.5");
        // A drop at 1.5 -1.5 sends the object back to its start, leaves its target hidden and
        // keeps its ButtonEffect.
        Assert.Equal(new Vector3(2.76f, -1.66f, 0), Play.Find("ObjectSet1").transform.position);
        Assert.Equal(0, Play.Alpha("Object1"));
        Assert.NotNull(Play.Find("ObjectSet1").GetComponent<ButtonEffect>());
        Assert.Equal(1, GameManager.Instance.ObjectCounter);
    }

    [Fact]
    public void MatchScheduleOpensBoxByBox()
    {
        Play.Start(11);
        Play.Do("wait 1");
        Assert.True(Play.Find("Box1").GetComponent<Animator>().enabled);
        Assert.False(Play.Find("Box2").GetComponent<Animator>().enabled);
        // After the first click and 6.5 seconds, Line16 is animating; a second click opens the
        // final scene.
        Play.Do("click 5.28 -2.54\nwait 6.5");
        Assert.True(Play.Find("Line16").GetComponent<Animator>().enabled);
        Play.Do("click 5.28 -2.54\nwait 0.1");
        Assert.NotNull(Play.Find("FinalScene"));
    }

    [Fact]
    public void FinalSceneEndsWithTheChartboostAdAndGoesHome()
    {
        Play.Start(12);
        Play.Do("wait 3");
        Assert.Equal(1, Play.Alpha("team-2"));
        Assert.True(Play.Said("ad: chartboost interstitial shown"));
        Assert.True(Play.Find("WheelBg3").GetComponent<Animator>().enabled);
        Play.Do("press Home");
        Assert.NotNull(Play.Find("MainMenu"));
    }
}
