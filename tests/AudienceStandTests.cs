/*
 * Plays scene 3 through scripted drags and waits. One test places every piece and expects Level3
 * to be unlocked and scene 1 to load. The other drops a slab short and expects it back at its
 * start.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class AudienceStandTests
{
    /// <summary>
    /// Piece drags from (4.6, -1.22) to the origin and waits 1.5 s. Load drags from (4.75, -1.33)
    /// to (5.27, -2.6).
    /// </summary>
    const string Piece = "drag 4.6 -1.22 0 0\nwait 1.5\n", Load = "drag 4.75 -1.33 5.27 -2.6\n";
    /// <summary>
    /// Each x value ends in a space, so $"{x}{y}" gives a point such as "2.5 1".
    /// </summary>
    static readonly string[] Right = { "2.5 ", "-0.5 ", "-3 " }, Left = { "-3 ", "-0.5 ", "2.5 " };

    [Fact]
    public void Level2PlayedToItsEndOpensLevel3()
    {
        Play.Start(3);
        // Builds three rows of rods at y 1, 0 and -2. Each row starts with a Piece, then drags to
        // x 2.5, -0.5 and -3. The seats follow as nine drags that take the x values of Left, the
        // same values in reverse order.
        string rods = string.Concat(new[] { "1", "0", "-2" }.Select(y => Piece +
            string.Concat(Right.Select(x => $"drag 5.07 -2.34 0 0\nwait 1.5\ndrag 5.06 -3 {x}{y}\nwait 4.5\n"))));
        string seats = string.Concat(new[] { "1.5", "0.3", "-1.5" }.SelectMany(y =>
            Left.Select(x => $"drag 5.09 -2.5 0 0\nwait 1.5\ndrag 4.48 -1.82 {x}{y}\nwait 5.5\n")));
        Play.Do("wait 2\n" + Piece + Load + "drag 4.75 -1.33 0 -1.8\nwait 3\n" + Piece + Load + "drag 4.75 -1.33 0 0\nwait 3\n" +
                Piece + rods + seats + "click 5.28 -2.54\nwait 0.1");
        Assert.Equal(1, PlayerPrefs.GetInt("Level3"));
        Assert.True(Play.Said("scene: 1 loaded"));
        Assert.NotNull(Play.Find("SelectionS"));
    }

    [Fact]
    public void SlabDroppedShortGoesBackAndCanStillBePlaced()
    {
        Play.Start(3);
        Play.Do("wait 2\ndrag 4.6 -1.22 2 -1\nwait 1.5");
        GameObject slab = Play.Find("Slap1");
        Assert.True(slab.transform.position == new Vector3(4.6f, -1.22f, 0));
        Assert.Equal(0, Play.Alpha("Slap-1"));
        Assert.NotNull(slab.GetComponent<ButtonEffect>());
        Assert.True(Play.Find("Shovel").transform.position == Vector3.zero);
        Play.Do(Piece);
        Assert.Equal(1, Play.Alpha("Slap-1"));
        Assert.Equal(0, Play.Alpha("Slap1"));
    }
}
