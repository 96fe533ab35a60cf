using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The stand-in is one world per process and the game keeps static state, so tests run one by one.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game through the host from a known state and plays host commands on it.
/// </summary>
public static class Play
{
    public static StringWriter Output;

    /// <summary>A fresh world and game state, scene 0 started, then the given scene loaded.</summary>
    public static void Start(int scene = 0)
    {
        Engine.Reset();
        Engine.Out = Output = new StringWriter();
        PlayerPrefs.DeleteAll();
        typeof(GameManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        typeof(BgSoundController).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        TsAdsManager.FirstTimeFlag = false;
        Host.Start();
        if (scene != 0) Host.Run("load " + scene);
    }

    /// <summary>Runs host commands, one a line.</summary>
    public static void Do(string commands) => Host.Play(new StringReader(commands));

    public static GameObject Find(string name) => Engine.Lookup(name);

    public static float Alpha(string name) => Find(name).GetComponent<SpriteRenderer>().color.a;

    public static bool Said(string line) => Output.ToString().Contains(line);
}
