/*
 * Plays scene 9 through scripted presses, clicks and drags. The full run must load scene 10 only
 * after the last click. Wires must join only matching ends, and a rod dropped short must go back.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class FloodLightsTests
{
    const string Stand = "wait 0.6\npress StandBtn\nwait 0.6\n";
    const string Rod = "press RodsBtn\nwait 1.1\ndrag 4.13 -1.59 0 0\npress WeldingBtn\nwait 1.1\ndrag 3.96 -1.47 0 0\nwait 3.1\n" +
                       "press HammerBtn\nwait 1.1\ndrag 4.8 -2.47 0 0\nwait 2.5\n";
    static readonly string[] Box = { "0.84", "4.49", "-2.87" };
    /// <summary>
    /// ToWires builds the stand and places, welds and hammers four rods. It then clicks the three
    /// Box x values at y -2.8 and makes fifteen drags, five on each, since i / 5 picks Box[0] for i
    /// 0..4.
    /// </summary>
    static readonly string ToWires = Stand + string.Concat(Enumerable.Repeat(Rod, 4)) + "wait 1.4\n" +
        string.Concat(Box.Select(x => $"click {x} -2.8\nwait 0.5\n")) +
        string.Concat(Enumerable.Range(0, 15).Select(i => $"drag {Box[i / 5]} -2.8 0 0\n")) + "wait 1.4\nclick 0 0\nwait 2.3\n";

    [Fact]
    public void Level4FloodlightsPlayedToItsEndOpensScene10()
    {
        Play.Start(9);
        // The three wire drags go straight across at y 1.5, 0 and -1.5, each ending in its own
        // row.
        Play.Do(ToWires + "drag -3 1.5 3 1.5\ndrag -3 0 3 0\ndrag -3 -1.5 3 -1.5\nwait 1.1\nclick 0 0\nwait 1.1");
        Assert.False(Play.Said("scene: 10 loaded"));
        Play.Do("click 5.28 -2.54\nwait 0.1");
        Assert.True(Play.Said("scene: 10 loaded"));
        Assert.NotNull(Play.Find("GroundFix"));
    }

    [Fact]
    public void WireEndsJoinOnlyTheirOwnColour()
    {
        Play.Start(9);
        // Dragging from the y 1.5 end to the y 0 end joins nothing: no Wire flag is set, both ends
        // keep DragFloodLight, and the red end returns to (-3, 1.5).
        Play.Do(ToWires + "drag -3 1.5 3 0");
        GameManager game = GameManager.Instance;
        Assert.False(game.Wire1 || game.Wire2 || game.Wire3);
        Assert.NotNull(Play.Find("PurpleConnect2").GetComponent<DragFloodLight>());
        Assert.NotNull(Play.Find("RedConnect1").GetComponent<DragFloodLight>());
        Assert.True(Play.Find("RedConnect1").transform.position == new Vector3(-3, 1.5f, 0));
        Play.Do("drag -3 1.5 3 1.5");
        Assert.True(game.Wire1);
        Assert.Null(Play.Find("RedConnect1").GetComponent<DragFloodLight>());
        Assert.Null(Play.Find("RedConnect2").GetComponent<DragFloodLight>());
    }

    [Fact]
    public void RodDroppedShortGoesBackWobbling()
    {
        Play.Start(9);
        Play.Do(Stand + "press RodsBtn\nwait 1.1\ndrag 4.13 -1.59 2 -1\nwait 0.1\npress WeldingBtn");
        GameObject rod = Play.Find("LightRodSet1");
        Assert.True(rod.transform.position == new Vector3(4.13f, -1.59f, 0));
        Assert.NotNull(rod.GetComponent<ButtonEffect>());
        Assert.Equal(0, Play.Alpha("LightRod1"));
        Assert.True(Play.Said("cannot: WeldingBtn can't be pressed now"));
    }
}
