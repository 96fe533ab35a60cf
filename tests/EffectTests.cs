/*
 * Attaches each small effect script to a fresh object, then steps frames and samples its rotation,
 * scale, position or alpha. Each sample must fall within a range for swinging, pulsing, bobbing,
 * spinning, blinking, scrolling and drag-turning. The last test plays and stops a sound by name
 * and checks that the background music object survives scene loads.
 */
using System;
using UnityEngine;
using Xunit;

public class EffectTests
{
    static GameObject Attach(string name, string script, float x = 0, float y = 0)
    {
        // The object must exist before the add line, which attaches the script named by a string
        // to the object of that name.
        GameObject o = new GameObject(name);
        o.transform.position = new Vector3(x, y, 0);
        Play.Do($"add {name} {script}");
        return o;
    }

    /// <summary>The lowest and highest value seen over that many seconds of frames.</summary>
    static (float min, float max) Sample(Func<float> value, float seconds)
    {
        float min = float.MaxValue, max = float.MinValue;
        // At 0.017 s a frame, one second is sampled as 60 frames and half a second as 30. The
        // value is read after each wait.
        for (int frame = 0; frame < seconds * 60; frame++)
        {
            Play.Do("wait 0.017");
            min = Math.Min(min, value());
            max = Math.Max(max, value());
        }
        return (min, max);
    }

    /// <summary>
    /// Maps eulerAngles.z from 0..360 to a signed angle, so 355 reads as -5 and 5 stays 5.
    /// </summary>
    static float Z(GameObject o) => o.transform.eulerAngles.z > 180 ? o.transform.eulerAngles.z - 360 : o.transform.eulerAngles.z;

    [Fact]
    public void TweenedEffectsSwingPulseAndBob()
    {
        Play.Start();
        GameObject swing = Attach("Swing", "ButtonEffect"), arrow = Attach("Pulse", "ArrowEffect"), scale = Attach("Grow", "ScaleBtnEffect");
        GameObject down = Attach("Down", "DownArrowEffect", 1, 1), left = Attach("Left", "LeftArrowEffect", 1, 1);
        var (lowZ, highZ) = Sample(() => Z(swing), 1);
        Assert.InRange(lowZ, -5.01f, -4.5f);
        Assert.InRange(highZ, 4.5f, 5.01f);
        Assert.InRange(Sample(() => arrow.transform.localScale.x, 0.5f).min, 0.979f, 0.99f);
        Assert.InRange(Sample(() => scale.transform.localScale.x, 1).max, 1.08f, 1.2f);
        Assert.InRange(Sample(() => down.transform.position.y, 1.2f).min, 0.79f, 0.82f);
        Assert.InRange(Sample(() => left.transform.position.x, 1.2f).max, 1.18f, 1.21f);
    }

    [Fact]
    public void LoopRotateAndRotationTurn()
    {
        Play.Start();
        GameObject loop = Attach("Wheel", "LoopRotate"), spin = Attach("Spin", "Rotation");
        Play.Do("wait 2");
        // The wheel's angle is read raw in 0..360 here. The Spin check goes through Z instead and
        // expects a turn of about -35 degrees.
        Assert.InRange(loop.transform.eulerAngles.z, 268, 272);
        Assert.InRange(Z(spin), -36, -34);
    }

    [Fact]
    public void BlinkAndReadyEffectsBlink()
    {
        Play.Start();
        GameObject blink = Attach("Star", "BlinkEffect"), ready = Attach("Ready", "ReadyEffect");
        Assert.Equal((0f, 1f), Sample(() => blink.GetComponent<SpriteRenderer>().color.a, 4));
        Assert.Equal((0f, 1f), Sample(() => ready.GetComponent<SpriteRenderer>().color.a, 1));
    }

    [Fact]
    public void BackgroundsScroll()
    {
        Play.Start();
        GameObject tile = new GameObject("Tile");
        Done_BGScroller scroller = tile.AddComponent<Done_BGScroller>();
        scroller.scrollSpeed = 2;
        scroller.tileSizeZ = 10;
        GameObject clouds = Attach("Clouds", "ScrollScript");
        Play.Do("wait 1");
        // Expected x is -Repeat(time * 2, 10), to three decimals. At time 1 that is -2, and at
        // time 6 it is -Repeat(12, 10), again -2.
        Assert.Equal(-Mathf.Repeat(Time.time * 2, 10), tile.transform.position.x, 3);
        Assert.InRange(clouds.transform.position.x, -3.05f, -2.9f);
    }

    [Fact]
    public void RotateAxixAndDragRotationTurnWithADrag()
    {
        Play.Start();
        GameObject dial = Attach("Dial", "RotateAxix"), mixer = Attach("Mixer", "DragRotation", 3, 0);
        // The default 1x1 box centred at the origin contains the drag's start point (0.4, 0),
        // since 0.4 is within half a unit.
        dial.AddComponent<BoxCollider>();
        // Each drag goes from 0.4 right of its object's centre to 0.4 above it, a quarter turn
        // counter-clockwise. That is why both objects are expected in the 85..95 range.
        Play.Do("drag 0.4 0 0 0.4\ndrag 3.4 0 3 0.4");
        Assert.InRange(Z(dial), 85, 95);
        Assert.InRange(Z(mixer), 85, 95);
        Assert.True(Play.Alpha("Flour1layer") < 1);
    }

    [Fact]
    public void SoundsPlayByNameAndTheMusicStaysOne()
    {
        Play.Start();
        SoundController.Inst.SoundPlaying("Music");
        Assert.True(Play.Find("Music").GetComponent<AudioSource>().isPlaying);
        SoundController.Inst.SoundStop("Music");
        Assert.False(Play.Find("Music").GetComponent<AudioSource>().isPlaying);
        GameObject music = Play.Find("BgSound");
        // Loading scene 1 and then scene 0 must keep the same BgSound object, with its
        // BgSoundController still set as Instance. Renaming it afterwards shows that no second
        // BgSound was made.
        Play.Do("load 1\nload 0\nwait 0.1");
        Assert.Same(music, Play.Find("BgSound"));
        Assert.Same(music.GetComponent<BgSoundController>(), BgSoundController.Instance);
        music.name = "Kept";
        Assert.Null(Play.Find("BgSound"));
    }
}
