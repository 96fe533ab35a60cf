// Stands in for Pixelplacement's iTween: a small working replacement with only the members the
// game's scripts call (Hash, MoveTo, ScaleTo, RotateTo, FadeTo, Stop). Each call adds an iTween
// component to the target, which runs the tween in its Update with Time.deltaTime.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeOutElastic, easeInElastic, easeOutBounce, easeOutSine }
    public enum LoopType { none, loop, pingPong }

    enum Kind { Move, Scale, Rotate, Fade }

    Kind kind;
    Hashtable args;                  // keys lower-cased
    float time = 1f, delay, elapsed;
    /// <summary>
    /// Linear when no easetype is given, whereas iTween's own default ease is easeOutExpo.
    /// </summary>
    EaseType ease = EaseType.linear;
    LoopType loop = LoopType.none;
    string onComplete;
    GameObject onCompleteTarget;
    bool running, finished;
    Vector3 from, to;                // Fade uses x only

    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable();
        // An odd trailing argument is dropped silently, whereas iTween's own Hash logs an error
        // and returns null.
        for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Move); }
    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Scale); }
    public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Rotate); }
    public static void FadeTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Fade); }

    // Ends every tween on the object at once, with no callback.
    public static void Stop(GameObject target)
    {
        if (target == null) return;
        foreach (var c in target.GetComponents<iTween>())
        {
            var tween = c as iTween;
            if (tween == null) continue;
            tween.finished = true;
            Destroy(tween);
        }
    }

    static void Launch(GameObject target, Hashtable given, Kind kind)
    {
        if (target == null) throw new System.ArgumentNullException(nameof(target), "iTween: no object to tween");
        var args = new Hashtable();
        foreach (DictionaryEntry e in given) args[e.Key.ToString().ToLowerInvariant()] = e.Value;

        var tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.args = args;
        if (args.ContainsKey("time")) tween.time = Number(args["time"]);
        if (args.ContainsKey("delay")) tween.delay = Number(args["delay"]);
        // Only enum values are taken for easetype and looptype. A name given as a string, which
        // iTween accepts, leaves the defaults in place.
        if (args["easetype"] is EaseType ease) tween.ease = ease;
        if (args["looptype"] is LoopType loop) tween.loop = loop;
        tween.onComplete = args["oncomplete"] as string;
        tween.onCompleteTarget = args["oncompletetarget"] as GameObject ?? target;
    }

    static float Number(object value) { return System.Convert.ToSingle(value); }

    // Reads the start value (once the delay has passed) and works out the end value.
    void Begin()
    {
        from = Read();
        to = from;
        if (kind == Kind.Fade)
        {
            if (args.ContainsKey("alpha")) to.x = Number(args["alpha"]);
        }
        else
        {
            if (kind == Kind.Move && args["position"] is Vector3 p) to = p;
            if (args.ContainsKey("x")) to.x = Number(args["x"]);
            if (args.ContainsKey("y")) to.y = Number(args["y"]);
            if (args.ContainsKey("z")) to.z = Number(args["z"]);
        }
        if (args.ContainsKey("speed"))
        {
            float speed = Number(args["speed"]);
            if (speed > 0f) time = Vector3.Distance(from, to) / speed;
        }
    }

    Vector3 Read()
    {
        switch (kind)
        {
            case Kind.Move: return transform.position;
            case Kind.Scale: return transform.localScale;
            case Kind.Rotate: return transform.eulerAngles;
            // Fade reads and writes only the material colour of this object's own SpriteRenderer,
            // whereas iTween by default also fades the renderers of its children.
            default: return new Vector3(gameObject.GetComponent<SpriteRenderer>().material.color.a, 0f, 0f);
        }
    }

    void Apply(Vector3 v)
    {
        switch (kind)
        {
            case Kind.Move: transform.position = v; break;
            case Kind.Scale: transform.localScale = v; break;
            case Kind.Rotate: transform.eulerAngles = v; break;
            default:
                var sr = gameObject.GetComponent<SpriteRenderer>();
                Color c = sr.material.color;
                sr.material.color = new Color(c.r, c.g, c.b, v.x);
                break;
        }
    }

    void Update()
    {
        if (finished) return;
        if (!running)
        {
            delay -= Time.deltaTime;
            if (delay > 0f) return;
            Begin();
            running = true;
        }
        elapsed += Time.deltaTime;

        if (loop == LoopType.none)
        {
            if (time <= 0f || elapsed >= time)
            {
                Apply(to);
                finished = true;
                Destroy(this);
                if (!string.IsNullOrEmpty(onComplete) && onCompleteTarget != null)
                    onCompleteTarget.SendMessage(onComplete);
                return;
            }
            Apply(Lerp(elapsed / time));
            return;
        }

        if (time <= 0f) { Apply(to); return; }
        float phase = elapsed / time;
        int cycle = (int)phase;
        float t = phase - cycle;
        if (loop == LoopType.pingPong && cycle % 2 == 1) t = 1f - t;
        Apply(Lerp(t));
    }

    Vector3 Lerp(float t)
    {
        return from + (to - from) * Ease(ease, t);
    }

    // Standard easing curves: t in [0,1] gives 0 at the start and 1 at the end.
    static float Ease(EaseType type, float t)
    {
        const float period = 0.3f, shift = period / 4f;
        switch (type)
        {
            case EaseType.easeOutSine:
                return Mathf.Sin(t * Mathf.PI / 2f);
            case EaseType.easeOutElastic:
                if (t <= 0f || t >= 1f) return t <= 0f ? 0f : 1f;
                return Mathf.Pow(2f, -10f * t) * Mathf.Sin((t - shift) * 2f * Mathf.PI / period) + 1f;
            case EaseType.easeInElastic:
                if (t <= 0f || t >= 1f) return t <= 0f ? 0f : 1f;
                return -Mathf.Pow(2f, 10f * (t - 1f)) * Mathf.Sin((t - 1f - shift) * 2f * Mathf.PI / period);
            case EaseType.easeOutBounce:
                if (t < 1f / 2.75f) return 7.5625f * t * t;
                if (t < 2f / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
                if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
                t -= 2.625f / 2.75f; return 7.5625f * t * t + 0.984375f;
            default:
                return t;
        }
    }
}
