using UnityEngine;

/// <summary>
/// Shorthand for the scene scripts' tweens: each method finds the object by name and hands the
/// target values, time, delay, ease type and completion callback to iTween. The callback is sent
/// to the given target; an empty name sends nothing.
/// </summary>
public class iTweens
{
    public void Moves(string name, float x, float y, float time, float delay, iTween.EaseType easeType, string oncomplete, GameObject target)
    {
        iTween.MoveTo(GameObject.Find(name), iTween.Hash("x", x, "y", y, "time", time, "delay", delay, "easetype", easeType,
            "oncomplete", oncomplete, "oncompletetarget", target));
    }

    public void MovesLoop(string name, float x, float y, float time, float delay, iTween.EaseType easeType, iTween.LoopType loopType, string oncomplete, GameObject target)
    {
        iTween.MoveTo(GameObject.Find(name), iTween.Hash("x", x, "y", y, "time", time, "delay", delay, "easetype", easeType,
            "looptype", loopType, "oncomplete", oncomplete, "oncompletetarget", target));
    }

    public void Scales(string name, float x, float y, float time, float delay, iTween.EaseType easeType, string oncomplete, GameObject target)
    {
        iTween.ScaleTo(GameObject.Find(name), iTween.Hash("x", x, "y", y, "time", time, "delay", delay, "easetype", easeType,
            "oncomplete", oncomplete, "oncompletetarget", target));
    }

    public void FadeSlow(string name, float alpha, float time, float delay, iTween.EaseType easeType, string oncomplete, GameObject target)
    {
        iTween.FadeTo(GameObject.Find(name), iTween.Hash("alpha", alpha, "time", time, "delay", delay, "easetype", easeType,
            "oncomplete", oncomplete, "oncompletetarget", target));
    }
}
