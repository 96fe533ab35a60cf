/*
 * Plays scene 2 with button presses and with messages sent by name to the animation objects. The
 * full run must unlock Level2 and return to scene 1. The animation tests check when the roller
 * takes over and that short drops go back.
 */
using Xunit;

public class ConstructionSiteTests
{
    /// <summary>
    /// A step presses the button, then sends the two messages straight to the animation object, so
    /// no clip has to run.
    /// </summary>
    const string TractorStep = "press TractorBtn\nsend TractorsAnim ChangeAnimation\nsend TractorsAnim TractorStop\n";
    const string RollerStep = "press RollerBtn\nsend RollerAnim ChangeRollerAnimation\nsend RollerAnim RollerStop\n";
    const string Part = "drag 5.39 0.22 0 0\nwait 1.5\ndrag 5.23 0.04 0 0\nwait 4\n";

    [Fact]
    public void Level1PlayedToItsEndOpensLevel2()
    {
        Play.Start(2);
        // Runs five tractor steps, five roller steps and six parts, in that order. The click at
        // (5.28, -2.54) is the same point the stand test clicks before scene 1 loads.
        Play.Do("wait 1\n" + string.Concat(System.Linq.Enumerable.Repeat(TractorStep, 5)) + "wait 0.5\n" +
                string.Concat(System.Linq.Enumerable.Repeat(RollerStep, 5)) + "wait 2.5\n" +
                string.Concat(System.Linq.Enumerable.Repeat(Part, 6)) + "click 5.28 -2.54\nwait 0.1");
        Assert.Equal(1, UnityEngine.PlayerPrefs.GetInt("Level2"));
        Assert.True(Play.Said("scene: 1 loaded"));
        Assert.NotNull(Play.Find("SelectionS"));
    }
}

public class AnimationControlTests
{
    [Fact]
    public void TheRollerTakesOverAfterTheFifthTractorStep()
    {
        Play.Start(2);
        // After four ChangeAnimation messages the animator state reads TractorAnim5 and RollerBtn
        // still has no ArrowEffect. The fifth message adds the ArrowEffect and enables the
        // roller's Animator.
        Play.Do("wait 1\n" + string.Concat(System.Linq.Enumerable.Repeat("send TractorsAnim ChangeAnimation\n", 4)));
        Assert.Equal("TractorAnim5", Play.Find("TractorsAnim").GetComponent<UnityEngine.Animator>().state);
        Assert.Null(Play.Find("RollerBtn").GetComponent<ArrowEffect>());
        Play.Do("send TractorsAnim ChangeAnimation");
        Assert.NotNull(Play.Find("RollerBtn").GetComponent<ArrowEffect>());
        Assert.True(Play.Find("RollerAnim").GetComponent<UnityEngine.Animator>().enabled);
    }

    [Fact]
    public void APartOrTightnerDroppedShortGoesBack()
    {
        Play.Start(2);
        Play.Do("wait 1\n" + string.Concat(System.Linq.Enumerable.Repeat("send TractorsAnim ChangeAnimation\n", 5)) +
                string.Concat(System.Linq.Enumerable.Repeat("send RollerAnim ChangeRollerAnimation\n", 5)) + "wait 2.5\ndrag 5.39 0.22 3 0");
        Assert.Equal(new UnityEngine.Vector3(5.39f, 0.22f, 0), Play.Find("PotS1").transform.position);
        Assert.Equal(0, Play.Alpha("Pot1"));
        // Once a Pot part is placed, the tightner dragged to (3, 0) comes back to (5.23, 0.04)
        // with no parent.
        Play.Do("drag 5.39 0.22 0 0\nwait 1.5\ndrag 5.23 0.04 3 0");
        Assert.Equal(new UnityEngine.Vector3(5.23f, 0.04f, 0), Play.Find("tightner").transform.position);
        Assert.Null(Play.Find("tightner").transform.parent);
    }
}
