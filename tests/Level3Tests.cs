/*
 * Plays scenes 4 to 8 through Play's host commands and checks the resulting objects, animators,
 * alpha values, counters, stored prefs and printed output. Each test calls Play.Start first, so no
 * state carries over between tests. Within a test, commands run in order and each Do continues
 * from the world the previous one left. The helpers build command text: Dot maps a dot number to
 * its world position, Lines turns a dot sequence into drags with truck clip events between them,
 * and Times repeats a block.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static System.FormattableString;

public class Level3Tests
{
    /// <summary>
    /// T and R are the clip events for the first and second truck; each ends in a newline so they
    /// concatenate into one command script.
    /// </summary>
    const string T = "send paint-truck TruckAnim\n", R = "send paint-truckR Truck1Anim\n";
    /// <summary>
    /// One mower pass is a drag from the mower's start at x -6.67 to x 6.5 on the same row,
    /// followed by a wait.
    /// </summary>
    const string Mow = "drag -6.67 -2.3 6.5 -2.3\nwait 2.1\n";

    /// <summary>
    /// Dots sit in rows of ten, 1.3 apart in x from -6 and 2 apart in y from -2, with integer
    /// division picking the row: dot 1 gives "-6 -2", dot 11 gives "-6 0", and dot 22 sits near x
    /// -4.7, y 2. Invariant keeps a dot as the decimal separator whatever the culture.
    /// </summary>
    static string Dot(int i) => Invariant($"{(i - 1) % 10 * 1.3 - 6} {(i - 1) / 10 * 2 - 2}");

    // Drags the connector dot to dot, each line followed by its truck's clip event.
    static string Lines(int[] dots, string send, string last) =>
        string.Concat(dots.Skip(1).Select((d, k) => $"drag {Dot(dots[k])} {Dot(d)}\n" + (k < dots.Length - 2 ? send : last)));

    /// <summary>
    /// Concatenates n copies of s; n of 0 gives an empty script.
    /// </summary>
    static string Times(string s, int n) => string.Concat(Enumerable.Repeat(s, n));

    [Fact]
    public void TurfRolledStripByStripOpensWatering()
    {
        Play.Start(4);
        // After a short wait, each roll in turn gets its start clip event, a tap at the centre,
        // then its stop clip event.
        Play.Do("wait 0.6\n" + string.Concat(Enumerable.Range(1, 4).Select(n =>
            $"send RollingObject{n} RollerAnimsControler\nclick 0 0\nsend RollingObject{n} RollerAnimStops\n")));
        // A tap between the start and stop events leaves that roll's animator enabled, and this
        // holds for all four rolls.
        Assert.All(Enumerable.Range(1, 4), n => Assert.True(Play.Find("RollingObject" + n).GetComponent<Animator>().enabled));
        // The click at 5.28 -2.54 is the next-step spot these tests use; GrassWater appears after
        // it.
        Play.Do("wait 1\nclick 5.28 -2.54\nwait 0.1");
        Assert.NotNull(Play.Find("GrassWater"));
    }

    [Fact]
    public void AStoppedRollWaitsThroughAMissForItsTap()
    {
        Play.Start(4);
        // A tap at 3 3 misses, so the animator stays off until the tap at the centre.
        Play.Do("wait 0.6\nsend RollingObject1 RollerAnimsControler\nclick 3 3");
        Assert.False(Play.Find("RollingObject1").GetComponent<Animator>().enabled);
        Play.Do("click 0 0");
        Assert.True(Play.Find("RollingObject1").GetComponent<Animator>().enabled);
    }

    [Fact]
    public void FourPatchesWateredThenNightThenDayOpenMowing()
    {
        Play.Start(5);
        // All four water buttons are pressed before the wait. After 8.8 seconds the night sky is
        // fully opaque, and 8 seconds later it has faded out while the grown grass shows.
        Play.Do("press WaterBtn1\npress WaterBtn2\npress WaterBtn3\npress WaterBtn4\nwait 8.8");
        Assert.Equal(1, Play.Find("night-sky").GetComponent<SpriteRenderer>().material.color.a);
        Play.Do("wait 8");
        Assert.Equal(0, Play.Find("night-sky").GetComponent<SpriteRenderer>().material.color.a);
        Assert.Equal(1, Play.Find("growth-grass").GetComponent<SpriteRenderer>().material.color.a);
        Play.Do("click 5.28 -2.54\nwait 0.1");
        Assert.NotNull(Play.Find("GrassCutting"));
    }

    [Fact]
    public void SevenMowersDrivenShowAnAdAndOpenLinePainting()
    {
        Play.Start(6);
        // Said matches both lines as one string, so the ad line must come directly before the
        // scene 7 load.
        Play.Do("wait 5.2\n" + Times(Mow, 7) + "click 5.28 -2.54\nwait 0.1");
        Assert.True(Play.Said("ad: interstitial shown\nscene: 7 loaded"));
        Assert.NotNull(Play.Find("GroundPrepairing"));
    }

    [Fact]
    public void DotsJoinedInThreePassesZoomOutAndOpenNets()
    {
        Play.Start(7);
        // The script has three passes. The first runs through dots 1 to 10 without 5 and 9 and
        // ends with the curve truck's event. The second runs through 11 to 20 without 15 and 19,
        // with the second truck. The third is one drag from 21 to 22: its index 0 equals Length
        // minus 2, so only the final text is used and the empty send never appears.
        Play.Do("wait 4.3\n" + Lines(new[] { 1, 2, 3, 4, 6, 7, 8, 10 }, T, "send CurveTrcuk TruckAnim\nwait 1.1\n") +
                Lines(new[] { 11, 12, 13, 14, 16, 17, 18, 20 }, R, "send Curve2Trcuk Truck1Anim\nwait 1.1\n") +
                Lines(new[] { 21, 22 }, "", "send GameObject Truck2Anim\nwait 3.6"));
        // Each connector ends on the last dot of its pass.
        Assert.Equal(Play.Find("Circle10").transform.position, Play.Find("CircleConnet").transform.position);
        Assert.Equal(Play.Find("Circle20").transform.position, Play.Find("Circle2Connet").transform.position);
        Assert.Equal(Play.Find("Circle22").transform.position, Play.Find("Circle3Connet").transform.position);
        // Once all three passes are done, the camera has zoomed out to at least 5.34.
        Assert.True(Play.Find("Main Camera").GetComponent<Camera>().orthographicSize >= 5.34f);
        Play.Do("click 7.83 -3.6\nwait 0.1");
        Assert.NotNull(Play.Find("PoolRepair"));
    }

    [Fact]
    public void FourNetsPlacedOpenLevel4()
    {
        Play.Start(8);
        Play.Do("wait 1.2\n" + Times("drag 4.99 -2.52 0.3 0\nwait 1.2\n", 4));
        // Placing the fourth net does not store the Level4 unlock; the click stores 1 and opens
        // the level select.
        Assert.Equal(0, PlayerPrefs.GetInt("Level4"));
        Assert.Null(Play.Find("SelectionS"));
        Play.Do("click 5.28 -2.54\nwait 0.1");
        Assert.Equal(1, PlayerPrefs.GetInt("Level4"));
        Assert.NotNull(Play.Find("SelectionS"));
    }

    [Fact]
    public void TheTrucksSkipDots5_9_15And19ShowingBothMarkers()
    {
        Play.Start(7);
        // All four steps run in one scene in order, so each continues from the previous counter.
        // Three truck-1 events take it to 6 and three more to 10. One more truck-1 event, a wait
        // and three truck-2 events reach 16, and three truck-2 events reach 20.
        foreach ((string sends, int at) in new[] { ("wait 0.1\n" + Times(T, 3), 6), (Times(T, 3), 10), (T + "wait 1.1\n" + Times(R, 3), 16), (Times(R, 3), 20) })
        {
            Play.Do(sends);
            Assert.Equal(at, GameManager.Instance.LiningCounter);
            // After each step the dot two back is hidden and the last two are shown; at 6 that is
            // Circle4 at 0 and Circle5 and Circle6 at 1.
            Assert.Equal(new[] { 0f, 1, 1 }, new[] { at - 2, at - 1, at }.Select(i => Play.Alpha("Circle" + i)));
        }
    }

    [Fact]
    public void AConnectorOrNetDroppedShortGoesBack()
    {
        Play.Start(7);
        // The drag from dot 1 stops at -5.3, short of dot 2 near -4.7, so the connector returns to
        // dot 1 and the counter stays 2.
        Play.Do("wait 4.3\ndrag -6 -2 -5.3 -2");
        Assert.Equal(new Vector3(-6, -2, 0), Play.Find("CircleConnet").transform.position);
        Assert.Equal(2, GameManager.Instance.LiningCounter);
        // Start resets the world, so the net half begins fresh in scene 8.
        Play.Start(8);
        Play.Do("wait 1.2\ndrag 4.99 -2.52 2 -1");
        // A net dropped at 2 -1 instead of the centre returns to its exact start, which the drag's
        // 4.99 -2.52 only rounds. Its target stays hidden, it keeps its ButtonEffect, and NetCount
        // reads 1.
        Assert.Equal(new Vector3(4.988359f, -2.517343f, 0), Play.Find("NetS1").transform.position);
        Assert.Equal(0, Play.Alpha("Net1"));
        Assert.NotNull(Play.Find("NetS1").GetComponent<ButtonEffect>());
        Assert.Equal(1, GameManager.Instance.NetCount);
    }

    [Fact]
    public void AMowerReleasedBefore6StaysAndNeverGoesLeftOfItsStart()
    {
        Play.Start(6);
        Play.Do("wait 5.2\ndrag -6.67 -2.3 3 -2.3");
        // Released at x 3, the mower keeps that x, compared to two decimal places, and MoverCount
        // reads 1.
        Assert.Equal(3, Play.Find("Lawnmover1").transform.position.x, 2);
        Assert.Equal(1, GameManager.Instance.MoverCount);
        Play.Do("drag 3 -2.3 -9 -2.3");
        // Dragged back toward -9, the mower is held at its start x of -6.67.
        Assert.Equal(-6.67f, Play.Find("Lawnmover1").transform.position.x, 3);
    }
}
