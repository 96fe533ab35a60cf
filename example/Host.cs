/*
 * Drives the game from a text script. Start hooks scene building and loads build index 0, then
 * Play hands each non-blank line to Run, which turns one command into engine calls and moves time
 * on in steps of Frame seconds. Most commands end with at least one step, so the game reacts
 * before the next line is read; show only reads state. Bad numbers, missing arguments, missing
 * objects and unusable controls are caught in Run and printed as a cannot line, and the script
 * goes on.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The host's part of Unity: starts at scene 0 and plays the player's commands, one a line, on the
/// stand-in engine. Points are world points; a frame is 1/60 s.
/// </summary>
public static class Host
{
    const float Frame = 1 / 60f;

    public static void Main(string[] args)
    {
        Start();
        Play(args.Length > 0 ? File.OpenText(args[0]) : Console.In);
    }

    public static void Start()
    {
        // The hook must be in place before the first load, or scene 0 would load with none of its
        // objects built.
        Scenes.Hook();
        Run("load 0");
    }

    /// <summary>Runs the commands until the input ends or the game quits.</summary>
    public static void Play(TextReader input)
    {
        string line;
        while (!Engine.HasQuit && (line = input.ReadLine()) != null)
        {
            // Everything after the first # is dropped, so "click 1 2 # play" runs as "click 1 2";
            // lines left empty are neither echoed nor run.
            line = line.Split('#')[0].Trim();
            if (line.Length == 0) continue;
            Engine.Say("> " + line);
            Run(line);
        }
    }

    public static void Run(string line)
    {
        // Runs of spaces count as one separator; a missing argument then surfaces as
        // IndexOutOfRangeException, which the filter below reports.
        string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        try
        {
            switch (word[0])
            {
                case "load":
                    SceneManager.LoadScene(int.Parse(word[1]));
                    Engine.Step(Frame);
                    break;
                case "wait":
                    // Seconds become whole frames by rounding: wait 0.5 gives 30 steps, while a
                    // negative value or one under about 1/120 s gives none.
                    for (int i = (int)Math.Round(Number(word[1]) * 60); i > 0; i--) Engine.Step(Frame);
                    break;
                case "click":
                    Pointer(Number(word[1]), Number(word[2]), true);
                    Pointer(Number(word[1]), Number(word[2]), false);
                    break;
                case "drag":
                    Pointer(Number(word[1]), Number(word[2]), true);
                    // Eleven held frames: the press at the start, then ten even steps whose last
                    // lands on the end point; drag 0 0 5 0 holds at x 0, 0.5, 1 and so on to 5,
                    // then releases at 5.
                    for (int i = 1; i <= 10; i++)
                        Pointer(Number(word[1]) + (Number(word[3]) - Number(word[1])) * i / 10,
                            Number(word[2]) + (Number(word[4]) - Number(word[2])) * i / 10, true);
                    Pointer(Number(word[3]), Number(word[4]), false);
                    break;
                case "key":
                    Engine.HoldKey(Enum.Parse<KeyCode>(word[1]));
                    Engine.Step(Frame);
                    break;
                case "press":
                    Button button = Find(word[1]).GetComponents<Button>().FirstOrDefault();
                    // Only the first Button counts; its listeners are invoked directly, with no
                    // pointer position or hit test.
                    if (button == null || !button.enabled || !button.interactable) throw new InvalidOperationException($"{word[1]} can't be pressed now");
                    button.onClick.Invoke();
                    Engine.Step(Frame);
                    break;
                case "down":
                case "up":
                    EventTrigger trigger = Find(word[1]).GetComponents<EventTrigger>().FirstOrDefault();
                    if (trigger == null || !trigger.enabled) throw new InvalidOperationException($"{word[1]} takes no touch now");
                    (word[0] == "down" ? trigger.pointerDown : trigger.pointerUp).Invoke();
                    Engine.Step(Frame);
                    break;
                case "send":
                    GameObject receiver = Find(word[1]);
                    // Checked first so an unknown method is reported here; a third word goes to
                    // the method as a string, otherwise null is passed.
                    if (!Engine.Receives(receiver, word[2])) throw new InvalidOperationException($"{word[1]} has no method {word[2]}");
                    receiver.SendMessage(word[2], word.Length > 3 ? word[3] : null);
                    Engine.Step(Frame);
                    break;
                case "add":
                    // Needs the full type name from the assembly holding MainMenu; types that are
                    // not MonoBehaviours are refused.
                    Type script = typeof(MainMenu).Assembly.GetType(word[2]);
                    if (script == null || !typeof(MonoBehaviour).IsAssignableFrom(script)) throw new InvalidOperationException($"no script {word[2]}");
                    Find(word[1]).AddComponent(script);
                    Engine.Step(Frame);
                    break;
                case "show":
                    Engine.Say(Show(Find(word[1])));
                    break;
                default:
                    throw new InvalidOperationException($"unknown command {word[0]}");
            }
        }
        catch (Exception e) when (e is InvalidOperationException || e is FormatException || e is ArgumentException || e is IndexOutOfRangeException || e is MissingMethodException)
        {
            // Only these exception types are reported; any other leaves Run and ends Play.
            Engine.Say("cannot: " + e.Message);
        }
    }

    /// <summary>The pointer at a world point for one frame, the button held or not.</summary>
    static void Pointer(float x, float y, bool held)
    {
        Engine.SetPointer(Camera.main.WorldToScreenPoint(new Vector3(x, y, 0)), held);
        Engine.Step(Frame);
    }

    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    /// <summary>
    /// A null from Lookup becomes an exception that Run reports as a cannot line.
    /// </summary>
    static GameObject Find(string name) =>
        Engine.Lookup(name) ?? throw new InvalidOperationException($"no active object {name}");

    /// <summary>What a player could see and hear of an object.</summary>
    public static string Show(GameObject o)
    {
        Transform t = o.transform;
        SpriteRenderer sprite = o.GetComponents<SpriteRenderer>().FirstOrDefault();
        Animator animator = o.GetComponents<Animator>().FirstOrDefault();
        AudioSource sound = o.GetComponents<AudioSource>().FirstOrDefault();
        ParticleSystem particles = o.GetComponents<ParticleSystem>().FirstOrDefault();
        // Each slot shows the first component of its kind, or - when there is none; alphas and
        // rotation keep at most two decimals, so 0.5 prints as 0.5 and 1 as 1.
        return string.Format(CultureInfo.InvariantCulture,
            "{0}: position {1} scale {2} rotation {3:0.##} alpha {4} material alpha {5} active {6} animator {7} sound {8} particles {9}",
            o.name, t.position, t.localScale, t.eulerAngles.z,
            sprite == null ? "-" : sprite.color.a.ToString("0.##", CultureInfo.InvariantCulture),
            sprite == null ? "-" : sprite.material.color.a.ToString("0.##", CultureInfo.InvariantCulture),
            o.activeInHierarchy ? "yes" : "no",
            animator == null ? "-" : $"{(animator.enabled ? "on" : "off")} '{animator.state}'",
            sound == null ? "-" : sound.isPlaying ? "playing" : "still",
            particles == null ? "-" : particles.isPlaying ? "playing" : "still");
    }
}
