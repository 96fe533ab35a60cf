/*
 * Scripts one assembly scene as a chain of tweens: each step brings a named object in, its
 * follow-up adds Drag or ButtonEffect or points the shared Arrow, and the chain then waits for
 * outside code to call a public method. Progress is shared through GameManager. Wall counts slab
 * passes, Hammer1 to Hammer9 flag each started hammer round, and SeatCounter runs from 1 to 9.
 * Nine hammer rounds cap three bolts each through iTween oncomplete callbacks, and then nine seats
 * are welded in turn. After the ninth seat, Update accepts a release on NextBtn, records a
 * PlayerPrefs value and loads scene index 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Every object is reached through GameObject.Find by name, which only finds active objects. A
/// renamed or inactive object makes the following GetComponent or AddComponent call throw a
/// NullReferenceException, and the chain halts at that step.
/// </summary>
public class AudienceStand : MonoBehaviour
{
    /// <summary>
    /// Clip played once through the Click object's AudioSource when NextBtn is accepted. It is
    /// public, so it is serialized and can be set in the Inspector.
    /// </summary>
    public AudioClip SoundClick;
    /// <summary>
    /// Gate for the NextBtn check in Update. Start sets it false, only NextSeatM sets it true after
    /// the ninth seat, and it is cleared again once the scene load is requested, so earlier
    /// releases over NextBtn are ignored.
    /// </summary>
    public bool Next;
    /// <summary>
    /// Single helper instance shared by every step. Each Moves call passes a scene object's name,
    /// numeric values, an ease type, the name of the next step in this class (or an empty string
    /// when there is none) and this gameObject.
    /// </summary>
    iTweens ITween = new iTweens();

   /// <summary>
   /// Moves the shared Arrow to (pX, pY) and restarts its effect from scratch. The arrow is hidden,
   /// its tweens are stopped and either effect component is removed; then a new DownArrowEffect is
   /// added and the arrow is shown again. Callers pass fixed points, for example 5.07, -1.53 for
   /// every bolt set and 5.44, -1.64 for every hammer round.
   /// </summary>
   public void downArrow(float pX, float pY)
    {
        // Alpha 0 keeps the arrow invisible while it is stopped and moved, so it does not appear
        // at its old spot in between.
        GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0);
        // Tweens on the arrow are stopped before it is repositioned, so a running tween cannot
        // keep moving it away from the new point.
        iTween.Stop(GameObject.Find("Arrow"));
        // Both effect types are checked because either one may be on the arrow. Removing both
        // leaves only the new DownArrowEffect attached.
        if (GameObject.Find("Arrow").GetComponent<DownArrowEffect>() != null)
        {
            // Destroy takes effect at the end of the frame, so the old DownArrowEffect still
            // exists alongside the new one added below until then.
            Destroy(GameObject.Find("Arrow").GetComponent<DownArrowEffect>());
        }
        if (GameObject.Find("Arrow").GetComponent<LeftArrowEffect>() != null)
        {
            Destroy(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>());
        }
        // The position is set before the new effect is added, so the effect is attached with the
        // arrow already at the target point.
        GameObject.Find("Arrow").transform.position = new Vector2(pX, pY);
        GameObject.Find("Arrow").AddComponent<DownArrowEffect>();
        // Opaque white shows the sprite in its own colours again.
        GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
    }
    // Use this for initialization
    void Start()
    {
        // Forces a fixed camera aspect ratio whatever the device screen, so the fixed coordinates
        // used throughout this class give the same framing everywhere.
        Camera.main.aspect = 1.7708334f;
        TsAdsManager.InitializeAdmobInterstitial();
        Next = false;

        // All nine hammer-round flags start false. Each one is set true only by its own HammerND
        // step, when that round's hammer arrives.
        GameManager.Instance.Hammer1 = false;
        GameManager.Instance.Hammer2 = false;
        GameManager.Instance.Hammer3 = false;
        GameManager.Instance.Hammer4 = false;
        GameManager.Instance.Hammer5 = false;
        GameManager.Instance.Hammer6 = false;
        GameManager.Instance.Hammer7 = false;
        GameManager.Instance.Hammer8 = false;
        GameManager.Instance.Hammer9 = false;


        // Wall starts at 1, so the first object brought in is Slap1. AgainWallM increments it
        // after each cement pass, and CementBowlM branches on it.
        GameManager.Instance.Wall = 1;

        // SeatCounter counts seats from 1 to 9. NextSeatM advances it and shows NextBtn once it
        // exceeds 9.
        GameManager.Instance.SeatCounter = 1;

        // In this class, ShowelBowl is set true only by ShovelD, so after Start it stays false
        // until the first shovel arrives.
        GameManager.Instance.ShowelBowl = false;
        GameManager.Instance.ShowelWall = false;

         // First step of the chain. With Wall at 1, this moves Slap1 and names SlapD as the step
         // that follows.
         ITween. Moves("Slap" + GameManager.Instance.Wall, 4.6f, -1.22f, 1, 0.5f, iTween.EaseType.easeOutElastic, "SlapD", this.gameObject);
    }

    /// <summary>
    /// Makes the slab just brought in interactive by adding Drag and ButtonEffect. The name is
    /// rebuilt from Wall, so Wall must not change between the move and this step, or the components
    /// would land on a different slab.
    /// </summary>
    void SlapD()
    {
        GameObject.Find("Slap" + GameManager.Instance.Wall).AddComponent<Drag>();
        GameObject.Find("Slap" + GameManager.Instance.Wall).AddComponent<ButtonEffect>();
    }

    /// <summary>
    /// Chooses the next prop from Wall. Trace: at Wall 1 and 2, Bowl and Shovel come in for another
    /// cement pass. From Wall 3 on, Rod comes in instead, which leads on to the bolt rounds, so
    /// only three slabs are ever brought in this way.
    /// </summary>
    public void CementBowlM()
    {
        if (GameManager.Instance.Wall > 2)
        {
            ITween.Moves("Rod", 4.6f, -1.22f, 1, 0.1f, iTween.EaseType.easeOutElastic, "RodD", this.gameObject);
        }
        else
        {
            // Bowl is given an empty follow-up name, so only the Shovel move continues the chain,
            // through ShovelD.
            ITween.Moves("Bowl", 5.27f, -2.89f, 1, 0.1f, iTween.EaseType.easeOutElastic, "", this.gameObject);
            ITween.Moves("Shovel", 4.75f, -1.33f, 1, 0.2f, iTween.EaseType.easeOutElastic, "ShovelD", this.gameObject);
        }
    }

    /// <summary>
    /// Points the arrow at the shovel's target, sets ShowelBowl in GameManager and makes Shovel
    /// draggable. Only Start resets ShowelBowl, so it stays true for the rest of the scene.
    /// </summary>
    void ShovelD()
    {
        downArrow(4.95f, 0.05f);
        GameManager.Instance.ShowelBowl = true;
        GameObject.Find("Shovel").AddComponent<Drag>();
    }

    /// <summary>
    /// Sends Bowl and Shovel back out with an easeIn ease, the reverse of CementBowlM. Only the
    /// Shovel move names a follow-up, AgainWallM, so the next slab waits for the shovel's exit.
    /// </summary>
    public void CementBowlBM()
    {
        ITween.Moves("Bowl", 8.85f, -2.89f, 1, 0.1f, iTween.EaseType.easeInElastic, "", this.gameObject);
        ITween.Moves("Shovel", 8.33f, -1.33f, 1, 0.2f, iTween.EaseType.easeInElastic, "AgainWallM", this.gameObject);
    }

    void AgainWallM()
    {

        // Incrementing before the name is built is what selects the next slab. After the first
        // pass, Wall goes from 1 to 2 and Slap2 is moved; CementBowlM then reads this new value.
        GameManager.Instance.Wall++;
        ITween.Moves("Slap" + GameManager.Instance.Wall, 4.6f, -1.22f, 1, 0.5f, iTween.EaseType.easeOutElastic, "SlapD", this.gameObject);
    }

    /// <summary>
    /// Gives Rod the same Drag and ButtonEffect pair that SlapD gives each slab.
    /// </summary>
    void RodD()
    {
        GameObject.Find("Rod").AddComponent<Drag>();
        GameObject.Find("Rod").AddComponent<ButtonEffect>();
    }

    /// <summary>
    /// Public entry that brings in BoltSet, the first of nine bolt sets. Bolt sets 4 and 7 also
    /// start from public methods, while the other sets follow automatically when a hammer round
    /// ends.
    /// </summary>
    public void BoltM()
    {
        ITween.Moves("BoltSet", 5.07f, -2.34f, 1, 0.1f, iTween.EaseType.easeOutElastic, "BoltD", this.gameObject);

    }

    /// <summary>
    /// Points the arrow at the bolt set's target and makes BoltSet draggable. All nine BoltND steps
    /// use this same arrow point.
    /// </summary>
    void BoltD()
    {
        downArrow(5.07f, -1.53f);
        GameObject.Find("BoltSet").AddComponent<Drag>();
    }



    /// <summary>
    /// Brings the shared Hammer object in for round one. The same object serves all nine rounds, so
    /// each round ends by moving it out again.
    /// </summary>
    public void HammerM()
    {
        ITween.Moves("Hammer", 5.06f, -3, 1, 0, iTween.EaseType.easeOutElastic, "HammerD", this.gameObject);
    }

    /// <summary>
    /// Records in GameManager.Hammer1 that round one has started, then points the arrow and adds
    /// Drag to the hammer.
    /// </summary>
    void HammerD()
    {
        GameManager.Instance.Hammer1 = true;
        downArrow(5.44f, -1.64f);
        GameObject.Find("Hammer").AddComponent<Drag>();
    }

    /// <summary>
    /// Starts round one's three-strike chain. The hammer is snapped to -57.823 degrees on z, then
    /// iTween rotates it to -22.466 with a bounce ease after 0.01 seconds, while the H source plays
    /// the hit sound. The order is: strike, hF1s, raise, hF2s, strike, hF3s, raise, hF4s, strike,
    /// hF5s, raise, Hammer1Back.
    /// </summary>
    public void Hammer1Work()
    {
        GameObject.Find("Hammer").transform.localRotation = Quaternion.Euler(0f, 0, -57.823f);

        // iTween sends oncomplete by method name to oncompletetarget, here this gameObject.
        // Renaming hF1s or any later step without changing these strings ends the chain silently.
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -22.466f, "time", 0.3f, "delay", 0.01f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "hF1s", "oncompletetarget", gameObject));
        GameObject.Find("H").GetComponent<AudioSource>().Play();
    }

     /// <summary>
     /// Runs after the first strike lands. Bolt1's sprite is swapped for bolt-cap and moved to a
     /// new local position, then the hammer is raised back to -57.823 over 0.3 seconds with a
     /// linear ease.
     /// </summary>
     void hF1s()
    {
        // Resources.Load reads the sprite from a Resources folder on every cap. If nothing exists
        // at that path it returns null, and the bolt is left without a sprite.
        GameObject.Find("Bolt1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("AudienceStand/bolt-cap");
        GameObject.Find("Bolt1").transform.localPosition = new Vector3(1.954f, 1.183f, 0);
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -57.823f, "time", 0.3f, "easetype", iTween.EaseType.linear, "oncomplete", "hF2s", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// Moves the raised hammer over the second bolt by local position, then strikes and replays the
    /// hit sound. This is the Hammer1Work pattern without the rotation reset.
    /// </summary>
    void hF2s()
    {
        GameObject.Find("Hammer").transform.localPosition = new Vector3(1.993f, -0.183f, 0);
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -22.466f, "time", 0.3f, "delay", 0.01f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "hF3s", "oncompletetarget", gameObject));
        GameObject.Find("H").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Caps Bolt2 the way hF1s capped Bolt1, then raises the hammer and goes on to hF4s.
    /// </summary>
    void hF3s()
    {
        GameObject.Find("Bolt2").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("AudienceStand/bolt-cap");
        GameObject.Find("Bolt2").transform.localPosition = new Vector3(2.143f, 0.879f, 0);
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -57.823f, "time", 0.3f, "easetype", iTween.EaseType.linear, "oncomplete", "hF4s", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// Moves the hammer over the third bolt and strikes a third time.
    /// </summary>
    void hF4s()
    {
        GameObject.Find("Hammer").transform.localPosition = new Vector3(2.149f, 0.175f, 0);
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -22.466f, "time", 0.3f, "delay", 0.01f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "hF5s", "oncompletetarget", gameObject));
        GameObject.Find("H").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Caps Bolt3, the last bolt of round one. The raise now ends in Hammer1Back instead of another
    /// strike.
    /// </summary>
    void hF5s()
    {
        GameObject.Find("Bolt3").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("AudienceStand/bolt-cap");
        GameObject.Find("Bolt3").transform.localPosition = new Vector3(2.305f, 1.201f, 0);
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -57.823f, "time", 0.3f, "easetype", iTween.EaseType.linear, "oncomplete", "Hammer1Back", "oncompletetarget", gameObject));
    }

    
    /// <summary>
    /// Ends the round: the arrow is hidden, one random particle effect and two random sounds play,
    /// and the hammer is moved out. Integer Random.Range excludes its upper bound, so TaskP1 to
    /// TaskP14, Front1 to Front7 and Task1 to Task11 must all exist. For example, a roll of 14
    /// finds TaskP14, and 15 is never drawn.
    /// </summary>
    void Hammer1Back()
    {
        GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0);
        GameObject.Find("TaskP" + Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();

        // The hammer's exit names Bold2M, which brings in the next bolt set and so links round one
        // to round two.
        ITween.Moves("Hammer", 7.78f, -.34f, 1, 0, iTween.EaseType.easeOutElastic, "Bold2M", this.gameObject);
    }

    /// <summary>
    /// Brings in Bolt2Set with the same values BoltM uses, followed by Bolt2D.
    /// </summary>
    void Bold2M()
    {
        ITween.Moves("Bolt2Set", 5.07f, -2.34f, 1, 0.1f, iTween.EaseType.easeOutElastic, "Bolt2D", this.gameObject);

    }

    /// <summary>
    /// Does for the second set what BoltD does for the first: it points the arrow and adds Drag.
    /// </summary>
    void Bolt2D()
    {
        downArrow(5.07f, -1.53f);
        GameObject.Find("Bolt2Set").AddComponent<Drag>();
    }



    /// <summary>
    /// Round two moves the same hammer but names Hammer2D, so only the flag and the capped bolts
    /// differ from round one.
    /// </summary>
    public void Hammer2M()
    {
        ITween.Moves("Hammer", 5.06f, -3, 1, 0, iTween.EaseType.easeOutElastic, "Hammer2D", this.gameObject);
    }

    /// <summary>
    /// Sets Hammer2 and readies the hammer the same way HammerD does.
    /// </summary>
    void Hammer2D()
    {
        GameManager.Instance.Hammer2 = true;
        downArrow(5.44f, -1.64f);
        GameObject.Find("Hammer").AddComponent<Drag>();
    }

    /// <summary>
    /// Strike chain for round two, hS1s to hS5s, capping Rod1MBolt1 to Rod1MBolt3. Angles, timings
    /// and the H sound all match round one.
    /// </summary>
    public void Hammer2Work()
    {
        GameObject.Find("Hammer").transform.localRotation = Quaternion.Euler(0f, 0, -57.823f);

        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -22.466f, "time", 0.3f, "delay", 0.01f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "hS1s", "oncompletetarget", gameObject));
        GameObject.Find("H").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Caps Rod1MBolt1 and raises the hammer.
    /// </summary>
    void hS1s()
    {
        GameObject.Find("Rod1MBolt1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("AudienceStand/bolt-cap");
        GameObject.Find("Rod1MBolt1").transform.localPosition = new Vector3(-0.869f, 1.187f, 0);
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -57.823f, "time", 0.3f, "easetype", iTween.EaseType.linear, "oncomplete", "hS2s", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// Moves the hammer over Rod1MBolt2's spot and strikes again.
    /// </summary>
    void hS2s()
    {
        GameObject.Find("Hammer").transform.localPosition = new Vector3(-0.865f, -0.087f, 0);
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -22.466f, "time", 0.3f, "delay", 0.01f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "hS3s", "oncompletetarget", gameObject));
        GameObject.Find("H").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Caps Rod1MBolt2 and raises the hammer.
    /// </summary>
    void hS3s()
    {
        GameObject.Find("Rod1MBolt2").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("AudienceStand/bolt-cap");
        GameObject.Find("Rod1MBolt2").transform.localPosition = new Vector3(-0.681f, 0.896f, 0);
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -57.823f, "time", 0.3f, "easetype", iTween.EaseType.linear, "oncomplete", "hS4s", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// Moves the hammer over the third bolt of this rod and strikes.
    /// </summary>
    void hS4s()
    {
        GameObject.Find("Hammer").transform.localPosition = new Vector3(-0.73f, 0.22f, 0);
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -22.466f, "time", 0.3f, "delay", 0.01f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "hS5s", "oncompletetarget", gameObject));
        GameObject.Find("H").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Last cap of round two. The raise leads to HammerS1Back.
    /// </summary>
    void hS5s()
    {
        GameObject.Find("Rod1MBolt3").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("AudienceStand/bolt-cap");
        GameObject.Find("Rod1MBolt3").transform.localPosition = new Vector3(-0.531f, 1.213f, 0);
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -57.823f, "time", 0.3f, "easetype", iTween.EaseType.linear, "oncomplete", "HammerS1Back", "oncompletetarget", gameObject));
    }
    /// <summary>
    /// Same round ending as Hammer1Back, but the hammer's exit leads to Bold3M and so to Bolt3Set.
    /// </summary>
    void HammerS1Back()
    {
        GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0);
        GameObject.Find("TaskP" + Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();

        ITween.Moves("Hammer", 7.78f, -.34f, 1, 0, iTween.EaseType.easeOutElastic, "Bold3M", this.gameObject);
    }

    /// <summary>
    /// Brings in Bolt3Set, followed by Bolt3D.
    /// </summary>
    void Bold3M()
    {
        ITween.Moves("Bolt3Set", 5.07f, -2.34f, 1, 0.1f, iTween.EaseType.easeOutElastic, "Bolt3D", this.gameObject);

    }

    /// <summary>
    /// Points the arrow at the third set and makes it draggable.
    /// </summary>
    void Bolt3D()
    {
        downArrow(5.07f, -1.53f);
        GameObject.Find("Bolt3Set").AddComponent<Drag>();
    }



    /// <summary>
    /// Round three. Hammer3D sets the Hammer3 flag when the hammer arrives.
    /// </summary>
    public void Hammer3M()
    {
        ITween.Moves("Hammer", 5.06f, -3, 1, 0, iTween.EaseType.easeOutElastic, "Hammer3D", this.gameObject);
    }

    /// <summary>
    /// Sets Hammer3 and readies the hammer for dragging.
    /// </summary>
    void Hammer3D()
    {
        GameManager.Instance.Hammer3 = true;
        downArrow(5.44f, -1.64f);
        GameObject.Find("Hammer").AddComponent<Drag>();
    }

    /// <summary>
    /// Strike chain for round three, hT1s to hT5s, over Rod1LBolt1 to Rod1LBolt3.
    /// </summary>
    public void Hammer3Work()
    {
        GameObject.Find("Hammer").transform.localRotation = Quaternion.Euler(0f, 0, -57.823f);

        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -22.466f, "time", 0.3f, "delay", 0.01f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "hT1s", "oncompletetarget", gameObject));
        GameObject.Find("H").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Caps Rod1LBolt1 and raises the hammer.
    /// </summary>
    void hT1s()
    {
        GameObject.Find("Rod1LBolt1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("AudienceStand/bolt-cap");
        GameObject.Find("Rod1LBolt1").transform.localPosition = new Vector3(-3.566f, 1.188f, 0);
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -57.823f, "time", 0.3f, "easetype", iTween.EaseType.linear, "oncomplete", "hT2s", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// Moves the hammer over Rod1LBolt2's spot and strikes.
    /// </summary>
    void hT2s()
    {
        GameObject.Find("Hammer").transform.localPosition = new Vector3(-3.545f, -0.176f, 0);
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -22.466f, "time", 0.3f, "delay", 0.01f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "hT3s", "oncompletetarget", gameObject));
        GameObject.Find("H").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Caps Rod1LBolt2 and raises the hammer.
    /// </summary>
    void hT3s()
    {
        GameObject.Find("Rod1LBolt2").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("AudienceStand/bolt-cap");
        GameObject.Find("Rod1LBolt2").transform.localPosition = new Vector3(-3.403f, 0.884f, 0);
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -57.823f, "time", 0.3f, "easetype", iTween.EaseType.linear, "oncomplete", "hT4s", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// Moves the hammer over the third bolt of this rod and strikes.
    /// </summary>
    void hT4s()
    {
        GameObject.Find("Hammer").transform.localPosition = new Vector3(-3.4f, 0.144f, 0);
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -22.466f, "time", 0.3f, "delay", 0.01f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "hT5s", "oncompletetarget", gameObject));
        GameObject.Find("H").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Caps Rod1LBolt3. The raise leads to HammerT1Back.
    /// </summary>
    void hT5s()
    {
        GameObject.Find("Rod1LBolt3").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("AudienceStand/bolt-cap");
        GameObject.Find("Rod1LBolt3").transform.localPosition = new Vector3(-3.205f, 1.175f, 0);
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -57.823f, "time", 0.3f, "easetype", iTween.EaseType.linear, "oncomplete", "HammerT1Back", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// Ends round three. Unlike the two endings before it, this one leads to SecondRodM, so the
    /// next object brought in is RodM rather than a bolt set.
    /// </summary>
    void HammerT1Back()
    {
        GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0);
        GameObject.Find("TaskP" + Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();

        ITween.Moves("Hammer", 7.78f, -.34f, 1, 0, iTween.EaseType.easeOutElastic, "SecondRodM", this.gameObject);
    }

    /// <summary>
    /// Brings in RodM and names RodMD as its follow-up, mirroring the Rod step that CementBowlM
    /// starts for the first rod.
    /// </summary>
    void SecondRodM()
    {
        ITween.Moves("RodM", 4.6f, -1.22f, 1, 0.1f, iTween.EaseType.easeOutElastic, "RodMD", this.gameObject);

    }

    /// <summary>
    /// Gives RodM Drag and ButtonEffect, as RodD does for Rod.
    /// </summary>
    void RodMD()
    {
        GameObject.Find("RodM").AddComponent<Drag>();
        GameObject.Find("RodM").AddComponent<ButtonEffect>();
    }

    /// <summary>
    /// Public entry for Bolt4Set, the first bolt set on the second rod. Like BoltM, it runs only
    /// when called from outside this class.
    /// </summary>
    public void SecondRod1BoltM()
    {
        ITween.Moves("Bolt4Set", 5.07f, -2.34f, 1, 0.1f, iTween.EaseType.easeOutElastic, "Bolt4D", this.gameObject);

    }

    /// <summary>
    /// Points the arrow and makes Bolt4Set draggable.
    /// </summary>
    void Bolt4D()
    {

        downArrow(5.07f, -1.53f);
        GameObject.Find("Bolt4Set").AddComponent<Drag>();
    }



    /// <summary>
    /// Rounds four to six run on the second rod and cap the Rod2R, Rod2M and Rod2L bolts in turn.
    /// This one names Hammer4D.
    /// </summary>
    public void Hammer4M()
    {
        ITween.Moves("Hammer", 5.06f, -3, 1, 0, iTween.EaseType.easeOutElastic, "Hammer4D", this.gameObject);
    }

    /// <summary>
    /// Sets Hammer4 and readies the hammer for dragging.
    /// </summary>
    void Hammer4D()
    {
        GameManager.Instance.Hammer4 = true;
        downArrow(5.44f, -1.64f);
        GameObject.Find("Hammer").AddComponent<Drag>();
    }

    /// <summary>
    /// Strike chain for round four, h4F1s to h4F5s, over Rod2RBolt1 to Rod2RBolt3.
    /// </summary>
    public void Hammer4Work()
    {
        GameObject.Find("Hammer").transform.localRotation = Quaternion.Euler(0f, 0, -57.823f);

        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -22.466f, "time", 0.3f, "delay", 0.01f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "h4F1s", "oncompletetarget", gameObject));
        GameObject.Find("H").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Caps Rod2RBolt1 and raises the hammer.
    /// </summary>
    void h4F1s()
    {
        GameObject.Find("Rod2RBolt1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("AudienceStand/bolt-cap");
        GameObject.Find("Rod2RBolt1").transform.localPosition = new Vector3(2.054f, -0.336f, 0);
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -57.823f, "time", 0.3f, "easetype", iTween.EaseType.linear, "oncomplete", "h4F2s", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// Moves the hammer over Rod2RBolt2's spot and strikes.
    /// </summary>
    void h4F2s()
    {
        GameObject.Find("Hammer").transform.localPosition = new Vector3(2.08f, -1.75f, 0);
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -22.466f, "time", 0.3f, "delay", 0.01f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "h4F3s", "oncompletetarget", gameObject));
        GameObject.Find("H").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Caps Rod2RBolt2 and raises the hammer.
    /// </summary>
    void h4F3s()
    {
        GameObject.Find("Rod2RBolt2").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("AudienceStand/bolt-cap");
        GameObject.Find("Rod2RBolt2").transform.localPosition = new Vector3(2.237f, -0.644f, 0);
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -57.823f, "time", 0.3f, "easetype", iTween.EaseType.linear, "oncomplete", "h4F4s", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// Moves the hammer over Rod2RBolt3's spot and strikes.
    /// </summary>
    void h4F4s()
    {
        GameObject.Find("Hammer").transform.localPosition = new Vector3(2.27f, -1.39f, 0);
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -22.466f, "time", 0.3f, "delay", 0.01f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "h4F5s", "oncompletetarget", gameObject));
        GameObject.Find("H").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Caps Rod2RBolt3. The raise leads to Hammer4Back.
    /// </summary>
    void h4F5s()
    {
        GameObject.Find("Rod2RBolt3").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("AudienceStand/bolt-cap");
        GameObject.Find("Rod2RBolt3").transform.localPosition = new Vector3(2.409f, -0.309f, 0);
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -57.823f, "time", 0.3f, "easetype", iTween.EaseType.linear, "oncomplete", "Hammer4Back", "oncompletetarget", gameObject));

    }
    /// <summary>
    /// Ends round four, and the hammer's exit leads to Bold5M.
    /// </summary>
    void Hammer4Back()
    {
        GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0);
        GameObject.Find("TaskP" + Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();

        ITween.Moves("Hammer", 7.78f, -.34f, 1, 0, iTween.EaseType.easeOutElastic, "Bold5M", this.gameObject);
    }

    /// <summary>
    /// Brings in Bolt5Set, followed by Bolt5D.
    /// </summary>
    void Bold5M()
    {
        ITween.Moves("Bolt5Set", 5.07f, -2.34f, 1, 0.1f, iTween.EaseType.easeOutElastic, "Bolt5D", this.gameObject);

    }

    /// <summary>
    /// Points the arrow and makes Bolt5Set draggable.
    /// </summary>
    void Bolt5D()
    {
        downArrow(5.07f, -1.53f);
        GameObject.Find("Bolt5Set").AddComponent<Drag>();
    }

    /// <summary>
    /// Round five, flagged through Hammer5D.
    /// </summary>
    public void Hammer5M()
    {
        ITween.Moves("Hammer", 5.06f, -3, 1, 0, iTween.EaseType.easeOutElastic, "Hammer5D", this.gameObject);
    }

    /// <summary>
    /// Sets Hammer5 and readies the hammer for dragging.
    /// </summary>
    void Hammer5D()
    {
        GameManager.Instance.Hammer5 = true;
        downArrow(5.44f, -1.64f);
        GameObject.Find("Hammer").AddComponent<Drag>();
    }

    /// <summary>
    /// Strike chain for round five, h5S1s to h5S5s, over Rod2MBolt1 to Rod2MBolt3.
    /// </summary>
    public void Hammer5Work()
    {
        GameObject.Find("Hammer").transform.localRotation = Quaternion.Euler(0f, 0, -57.823f);

        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -22.466f, "time", 0.3f, "delay", 0.01f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "h5S1s", "oncompletetarget", gameObject));
        GameObject.Find("H").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Caps Rod2MBolt1 and raises the hammer.
    /// </summary>
    void h5S1s()
    {
        GameObject.Find("Rod2MBolt1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("AudienceStand/bolt-cap");
        GameObject.Find("Rod2MBolt1").transform.localPosition = new Vector3(-0.927f, -0.339f, 0);
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -57.823f, "time", 0.3f, "easetype", iTween.EaseType.linear, "oncomplete", "h5S2s", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// Moves the hammer over Rod2MBolt2's spot and strikes.
    /// </summary>
    void h5S2s()
    {
        GameObject.Find("Hammer").transform.localPosition = new Vector3(-0.89f, -1.73f, 0);
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -22.466f, "time", 0.3f, "delay", 0.01f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "h5S3s", "oncompletetarget", gameObject));
        GameObject.Find("H").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Caps Rod2MBolt2 and raises the hammer.
    /// </summary>
    void h5S3s()
    {
        GameObject.Find("Rod2MBolt2").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("AudienceStand/bolt-cap");
        GameObject.Find("Rod2MBolt2").transform.localPosition = new Vector3(-0.724f, -0.64f, 0);
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -57.823f, "time", 0.3f, "easetype", iTween.EaseType.linear, "oncomplete", "h5S4s", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// Moves the hammer over Rod2MBolt3's spot and strikes.
    /// </summary>
    void h5S4s()
    {
        GameObject.Find("Hammer").transform.localPosition = new Vector3(-0.7f, -1.34f, 0);
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -22.466f, "time", 0.3f, "delay", 0.01f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "h5S5s", "oncompletetarget", gameObject));
        GameObject.Find("H").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Caps Rod2MBolt3. The raise leads to HammerS5Back.
    /// </summary>
    void h5S5s()
    {
        GameObject.Find("Rod2MBolt3").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("AudienceStand/bolt-cap");
        GameObject.Find("Rod2MBolt3").transform.localPosition = new Vector3(-0.557f, -0.321f, 0);
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -57.823f, "time", 0.3f, "easetype", iTween.EaseType.linear, "oncomplete", "HammerS5Back", "oncompletetarget", gameObject));
    }
    /// <summary>
    /// Ends round five, and the hammer's exit leads to Bold6M.
    /// </summary>
    void HammerS5Back()
    {
        GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0);
        GameObject.Find("TaskP" + Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();

        ITween.Moves("Hammer", 7.78f, -.34f, 1, 0, iTween.EaseType.easeOutElastic, "Bold6M", this.gameObject);
    }

    /// <summary>
    /// Brings in Bolt6Set, followed by Bolt6D.
    /// </summary>
    void Bold6M()
    {
        ITween.Moves("Bolt6Set", 5.07f, -2.34f, 1, 0.1f, iTween.EaseType.easeOutElastic, "Bolt6D", this.gameObject);

    }

    /// <summary>
    /// Points the arrow and makes Bolt6Set draggable.
    /// </summary>
    void Bolt6D()
    {
        downArrow(5.07f, -1.53f);
        GameObject.Find("Bolt6Set").AddComponent<Drag>();
    }



    /// <summary>
    /// Round six, flagged through Hammer6D.
    /// </summary>
    public void Hammer6M()
    {
        ITween.Moves("Hammer", 5.06f, -3, 1, 0, iTween.EaseType.easeOutElastic, "Hammer6D", this.gameObject);
    }

    /// <summary>
    /// Sets Hammer6 and readies the hammer for dragging.
    /// </summary>
    void Hammer6D()
    {
        GameManager.Instance.Hammer6 = true;
        downArrow(5.44f, -1.64f);
        GameObject.Find("Hammer").AddComponent<Drag>();
    }

    /// <summary>
    /// Strike chain for round six, h6T1s to h6T5s, over Rod2LBolt1 to Rod2LBolt3.
    /// </summary>
    public void Hammer6Work()
    {
        GameObject.Find("Hammer").transform.localRotation = Quaternion.Euler(0f, 0, -57.823f);

        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -22.466f, "time", 0.3f, "delay", 0.01f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "h6T1s", "oncompletetarget", gameObject));
        GameObject.Find("H").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Caps Rod2LBolt1 and raises the hammer.
    /// </summary>
    void h6T1s()
    {
        GameObject.Find("Rod2LBolt1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("AudienceStand/bolt-cap");
        GameObject.Find("Rod2LBolt1").transform.localPosition = new Vector3(-3.756f, -0.32f, 0);
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -57.823f, "time", 0.3f, "easetype", iTween.EaseType.linear, "oncomplete", "h6T2s", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// Moves the hammer over Rod2LBolt2's spot and strikes.
    /// </summary>
    void h6T2s()
    {
        GameObject.Find("Hammer").transform.localPosition = new Vector3(-3.796f, -1.675f, 0);
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -22.466f, "time", 0.3f, "delay", 0.01f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "h6T3s", "oncompletetarget", gameObject));
        GameObject.Find("H").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Caps Rod2LBolt2 and raises the hammer.
    /// </summary>
    void h6T3s()
    {
        GameObject.Find("Rod2LBolt2").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("AudienceStand/bolt-cap");
        GameObject.Find("Rod2LBolt2").transform.localPosition = new Vector3(-3.591f, -0.643f, 0);
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -57.823f, "time", 0.3f, "easetype", iTween.EaseType.linear, "oncomplete", "h6T4s", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// Moves the hammer over Rod2LBolt3's spot and strikes.
    /// </summary>
    void h6T4s()
    {
        GameObject.Find("Hammer").transform.localPosition = new Vector3(-3.588f, -1.392f, 0);
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -22.466f, "time", 0.3f, "delay", 0.01f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "h6T5s", "oncompletetarget", gameObject));
        GameObject.Find("H").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Caps Rod2LBolt3. The raise leads to Hammer6T1Back.
    /// </summary>
    void h6T5s()
    {
        GameObject.Find("Rod2LBolt3").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("AudienceStand/bolt-cap");
        GameObject.Find("Rod2LBolt3").transform.localPosition = new Vector3(-3.405f, -0.327f, 0);
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -57.823f, "time", 0.3f, "easetype", iTween.EaseType.linear, "oncomplete", "Hammer6T1Back", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// Ends round six. Like HammerT1Back, this leads to a new rod, ThirdRodM, instead of a bolt
    /// set.
    /// </summary>
    void Hammer6T1Back()
    {
        GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0);
        GameObject.Find("TaskP" + Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();

        ITween.Moves("Hammer", 7.78f, -.34f, 1, 0, iTween.EaseType.easeOutElastic, "ThirdRodM", this.gameObject);
    }

    /// <summary>
    /// Brings in RodL and names RodLD as its follow-up.
    /// </summary>
    void ThirdRodM()
    {
        ITween.Moves("RodL", 4.6f, -1.22f, 1, 0.1f, iTween.EaseType.easeOutElastic, "RodLD", this.gameObject);

    }

    /// <summary>
    /// Gives RodL Drag and ButtonEffect, as RodD and RodMD do for the other rods.
    /// </summary>
    void RodLD()
    {
        GameObject.Find("RodL").AddComponent<Drag>();
        GameObject.Find("RodL").AddComponent<ButtonEffect>();
    }

    /// <summary>
    /// Public entry for Bolt7Set, the first bolt set on the third rod. It waits for an outside
    /// call, like SecondRod1BoltM.
    /// </summary>
    public void ThirdRod1BoltM()
    {
        ITween.Moves("Bolt7Set", 5.07f, -2.34f, 1, 0.1f, iTween.EaseType.easeOutElastic, "Bolt7D", this.gameObject);

    }

    /// <summary>
    /// Points the arrow and makes Bolt7Set draggable.
    /// </summary>
    void Bolt7D()
    {

        downArrow(5.07f, -1.53f);
        GameObject.Find("Bolt7Set").AddComponent<Drag>();
    }



    /// <summary>
    /// Rounds seven to nine cap the Rod3R, Rod3M and Rod3L bolts. This one names Hammer7D.
    /// </summary>
    public void Hammer7M()
    {
        ITween.Moves("Hammer", 5.06f, -3, 1, 0, iTween.EaseType.easeOutElastic, "Hammer7D", this.gameObject);
    }

    /// <summary>
    /// Sets Hammer7 and readies the hammer for dragging.
    /// </summary>
    void Hammer7D()
    {
        GameManager.Instance.Hammer7 = true;
        downArrow(5.44f, -1.64f);
        GameObject.Find("Hammer").AddComponent<Drag>();
    }

    /// <summary>
    /// Strike chain for round seven, h7F1s to h7F5s, over Rod3RBolt1 to Rod3RBolt3.
    /// </summary>
    public void Hammer7Work()
    {
        GameObject.Find("Hammer").transform.localRotation = Quaternion.Euler(0f, 0, -57.823f);

        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -22.466f, "time", 0.3f, "delay", 0.01f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "h7F1s", "oncompletetarget", gameObject));
        GameObject.Find("H").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Caps Rod3RBolt1 and raises the hammer.
    /// </summary>
    void h7F1s()
    {
        GameObject.Find("Rod3RBolt1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("AudienceStand/bolt-cap");
        GameObject.Find("Rod3RBolt1").transform.localPosition = new Vector3(2.493f, -2.171f, 0);
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -57.823f, "time", 0.3f, "easetype", iTween.EaseType.linear, "oncomplete", "h7F2s", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// Moves the hammer over Rod3RBolt2's spot and strikes.
    /// </summary>
    void h7F2s()
    {
        GameObject.Find("Hammer").transform.localPosition = new Vector3(2.514f, -3.624f, 0);
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -22.466f, "time", 0.3f, "delay", 0.01f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "h7F3s", "oncompletetarget", gameObject));
        GameObject.Find("H").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Caps Rod3RBolt2 and raises the hammer.
    /// </summary>
    void h7F3s()
    {
        GameObject.Find("Rod3RBolt2").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("AudienceStand/bolt-cap");
        GameObject.Find("Rod3RBolt2").transform.localPosition = new Vector3(2.713f, -2.507f, 0);
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -57.823f, "time", 0.3f, "easetype", iTween.EaseType.linear, "oncomplete", "h7F4s", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// Moves the hammer over Rod3RBolt3's spot and strikes.
    /// </summary>
    void h7F4s()
    {
        GameObject.Find("Hammer").transform.localPosition = new Vector3(2.701f, -3.25f, 0);
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -22.466f, "time", 0.3f, "delay", 0.01f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "h7F5s", "oncompletetarget", gameObject));
        GameObject.Find("H").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Caps Rod3RBolt3. The raise leads to Hammer7Back.
    /// </summary>
    void h7F5s()
    {
        GameObject.Find("Rod3RBolt3").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("AudienceStand/bolt-cap");
        GameObject.Find("Rod3RBolt3").transform.localPosition = new Vector3(2.902f, -2.156f, 0);
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -57.823f, "time", 0.3f, "easetype", iTween.EaseType.linear, "oncomplete", "Hammer7Back", "oncompletetarget", gameObject));
    }
    /// <summary>
    /// Ends round seven, and the hammer's exit leads to Bold8M.
    /// </summary>
    void Hammer7Back()
    {
        GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0);
        GameObject.Find("TaskP" + Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();

        ITween.Moves("Hammer", 7.78f, -.34f, 1, 0, iTween.EaseType.easeOutElastic, "Bold8M", this.gameObject);
    }

    /// <summary>
    /// Brings in Bolt8Set, followed by Bolt8D.
    /// </summary>
    void Bold8M()
    {
        ITween.Moves("Bolt8Set", 5.07f, -2.34f, 1, 0.1f, iTween.EaseType.easeOutElastic, "Bolt8D", this.gameObject);

    }

    /// <summary>
    /// Points the arrow and makes Bolt8Set draggable.
    /// </summary>
    void Bolt8D()
    {
        downArrow(5.07f, -1.53f);
        GameObject.Find("Bolt8Set").AddComponent<Drag>();
    }


    /// <summary>
    /// Round eight, flagged through Hammer8D.
    /// </summary>
    public void Hammer8M()
    {
        ITween.Moves("Hammer", 5.06f, -3, 1, 0, iTween.EaseType.easeOutElastic, "Hammer8D", this.gameObject);
    }

    /// <summary>
    /// Sets Hammer8 and readies the hammer for dragging.
    /// </summary>
    void Hammer8D()
    {
        GameManager.Instance.Hammer8 = true;
        downArrow(5.44f, -1.64f);
        GameObject.Find("Hammer").AddComponent<Drag>();
    }

    /// <summary>
    /// Strike chain for round eight, h8S1s to h8S5s, over Rod3MBolt1 to Rod3MBolt3.
    /// </summary>
    public void Hammer8Work()
    {
        GameObject.Find("Hammer").transform.localRotation = Quaternion.Euler(0f, 0, -57.823f);

        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -22.466f, "time", 0.3f, "delay", 0.01f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "h8S1s", "oncompletetarget", gameObject));
        GameObject.Find("H").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Caps Rod3MBolt1 and raises the hammer.
    /// </summary>
    void h8S1s()
    {
        GameObject.Find("Rod3MBolt1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("AudienceStand/bolt-cap");
        GameObject.Find("Rod3MBolt1").transform.localPosition = new Vector3(-0.82f, -2.17f, 0);
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -57.823f, "time", 0.3f, "easetype", iTween.EaseType.linear, "oncomplete", "h8S2s", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// Moves the hammer over Rod3MBolt2's spot and strikes.
    /// </summary>
    void h8S2s()
    {
        GameObject.Find("Hammer").transform.localPosition = new Vector3(-0.791f, -3.606f, 0);
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -22.466f, "time", 0.3f, "delay", 0.01f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "h8S3s", "oncompletetarget", gameObject));
        GameObject.Find("H").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Caps Rod3MBolt2 and raises the hammer.
    /// </summary>
    void h8S3s()
    {
        GameObject.Find("Rod3MBolt2").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("AudienceStand/bolt-cap");
        GameObject.Find("Rod3MBolt2").transform.localPosition = new Vector3(-0.596f, -2.506f, 0);
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -57.823f, "time", 0.3f, "easetype", iTween.EaseType.linear, "oncomplete", "h8S4s", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// Moves the hammer over Rod3MBolt3's spot and strikes.
    /// </summary>
    void h8S4s()
    {
        GameObject.Find("Hammer").transform.localPosition = new Vector3(-0.596f, -3.183f, 0);
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -22.466f, "time", 0.3f, "delay", 0.01f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "h8S5s", "oncompletetarget", gameObject));
        GameObject.Find("H").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Caps Rod3MBolt3. The raise leads to HammerS8Back.
    /// </summary>
    void h8S5s()
    {
        GameObject.Find("Rod3MBolt3").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("AudienceStand/bolt-cap");
        GameObject.Find("Rod3MBolt3").transform.localPosition = new Vector3(-0.405f, -2.151f, 0);
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -57.823f, "time", 0.3f, "easetype", iTween.EaseType.linear, "oncomplete", "HammerS8Back", "oncompletetarget", gameObject));
    }
    /// <summary>
    /// Ends round eight, and the hammer's exit leads to Bold9M.
    /// </summary>
    void HammerS8Back()
    {
        GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0);
        GameObject.Find("TaskP" + Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();

        ITween.Moves("Hammer", 7.78f, -.34f, 1, 0, iTween.EaseType.easeOutElastic, "Bold9M", this.gameObject);
    }

    /// <summary>
    /// Brings in Bolt9Set, the last bolt set, followed by Bolt9D.
    /// </summary>
    void Bold9M()
    {
        ITween.Moves("Bolt9Set", 5.07f, -2.34f, 1, 0.1f, iTween.EaseType.easeOutElastic, "Bolt9D", this.gameObject);

    }

    /// <summary>
    /// Points the arrow and makes Bolt9Set draggable.
    /// </summary>
    void Bolt9D()
    {
        downArrow(5.07f, -1.53f);
        GameObject.Find("Bolt9Set").AddComponent<Drag>();
    }



    /// <summary>
    /// Round nine, the final hammer round, flagged through Hammer9D.
    /// </summary>
    public void Hammer9M()
    {
        ITween.Moves("Hammer", 5.06f, -3, 1, 0, iTween.EaseType.easeOutElastic, "Hammer9D", this.gameObject);
    }

    /// <summary>
    /// Sets Hammer9, so after this all nine flags are true, and readies the hammer for dragging.
    /// </summary>
    void Hammer9D()
    {
        GameManager.Instance.Hammer9 = true;
        downArrow(5.44f, -1.64f);
        GameObject.Find("Hammer").AddComponent<Drag>();
    }

    /// <summary>
    /// Strike chain for round nine, h9T1s to h9T5s, over Rod3LBolt1 to Rod3LBolt3.
    /// </summary>
    public void Hammer9Work()
    {
        GameObject.Find("Hammer").transform.localRotation = Quaternion.Euler(0f, 0, -57.823f);

        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -22.466f, "time", 0.3f, "delay", 0.01f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "h9T1s", "oncompletetarget", gameObject));
        GameObject.Find("H").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Caps Rod3LBolt1 and raises the hammer.
    /// </summary>
    void h9T1s()
    {
        GameObject.Find("Rod3LBolt1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("AudienceStand/bolt-cap");
        GameObject.Find("Rod3LBolt1").transform.localPosition = new Vector3(-3.984f, -2.151f, 0);
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -57.823f, "time", 0.3f, "easetype", iTween.EaseType.linear, "oncomplete", "h9T2s", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// Moves the hammer over Rod3LBolt2's spot and strikes.
    /// </summary>
    void h9T2s()
    {
        GameObject.Find("Hammer").transform.localPosition = new Vector3(-3.983f, -3.597f, 0);
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -22.466f, "time", 0.3f, "delay", 0.01f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "h9T3s", "oncompletetarget", gameObject));
        GameObject.Find("H").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Caps Rod3LBolt2 and raises the hammer.
    /// </summary>
    void h9T3s()
    {
        GameObject.Find("Rod3LBolt2").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("AudienceStand/bolt-cap");
        GameObject.Find("Rod3LBolt2").transform.localPosition = new Vector3(-3.778f, -2.514f, 0);
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -57.823f, "time", 0.3f, "easetype", iTween.EaseType.linear, "oncomplete", "h9T4s", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// Moves the hammer over Rod3LBolt3's spot and strikes.
    /// </summary>
    void h9T4s()
    {
        GameObject.Find("Hammer").transform.localPosition = new Vector3(-3.753f, -3.204f, 0);
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -22.466f, "time", 0.3f, "delay", 0.01f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "h9T5s", "oncompletetarget", gameObject));
        GameObject.Find("H").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Caps Rod3LBolt3, the last of the 27 bolts. The raise leads to Hammer9T1Back.
    /// </summary>
    void h9T5s()
    {
        GameObject.Find("Rod3LBolt3").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("AudienceStand/bolt-cap");
        GameObject.Find("Rod3LBolt3").transform.localPosition = new Vector3(-3.58f, -2.172f, 0);
        iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", -57.823f, "time", 0.3f, "easetype", iTween.EaseType.linear, "oncomplete", "Hammer9T1Back", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// Ends the last hammer round. The hammer's exit leads to SeatM, which starts the seat stage at
    /// the current SeatCounter, 1 after Start.
    /// </summary>
    void Hammer9T1Back()
    {
        GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0);
        GameObject.Find("TaskP" + Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();

        ITween.Moves("Hammer", 7.78f, -.34f, 1, 0, iTween.EaseType.easeOutElastic, "SeatM", this.gameObject);
    }

    /// <summary>
    /// Brings in SeatSet plus the current SeatCounter, for example SeatSet1 on the first call.
    /// NextSeatM repeats this same move for seats 2 to 9.
    /// </summary>
    void SeatM()
    {
        ITween.Moves("SeatSet" + GameManager.Instance.SeatCounter, 5.09f, -2.5f , 1, 0, iTween.EaseType.easeOutElastic, "SeatD", this.gameObject);
            

    }

    /// <summary>
    /// Makes the current seat set draggable and adds ButtonEffect. The name is rebuilt from
    /// SeatCounter, which must not change before this runs.
    /// </summary>
    void SeatD()
    {
        GameObject.Find("SeatSet" + GameManager.Instance.SeatCounter).AddComponent<Drag>();
        GameObject.Find("SeatSet" + GameManager.Instance.SeatCounter).AddComponent<ButtonEffect>();

    }

    /// <summary>
    /// Public entry that brings in the welding tool. It is needed once per seat, because weldingBM
    /// moves the tool out after every seat.
    /// </summary>
    public void WeldingMove()
    {
        ITween.Moves("welding", 4.48f, -1.82f, 1, 0, iTween.EaseType.easeOutElastic, "WeldD", this.gameObject);
    }

    /// <summary>
    /// Points the arrow at the welding target and makes the tool draggable.
    /// </summary>
    void WeldD() {
        downArrow(5.01f, -0.98f);
        GameObject.Find("welding").AddComponent<Drag>();
    }

    /// <summary>
    /// First of three welding legs for the current seat. It starts the SparkS sound and the Flare,
    /// Smoke and Sparks particles, then picks this seat's move from SeatCounter, with weldingM
    /// next. A SeatCounter outside 1 to 9 matches no branch, so the effects start but no move is
    /// made and the chain stops here.
    /// </summary>
    public void WeldingWork()
    {
        GameObject.Find("SparkS").GetComponent<AudioSource>().Play();
        GameObject.Find("Flare").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Smoke").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Sparks").GetComponent<ParticleSystem>().Play();

        // Each seat has its own values for all three legs. Seat 1 moves through -3.664, 1.638
        // here, then -3.075, 1.648 in weldingM and -3.089, 1.516 in welding1W.
        if (GameManager.Instance.SeatCounter==1)
        {
            ITween.Moves("welding", -3.664f, 1.638f, 1, 0, iTween.EaseType.linear, "weldingM", this.gameObject);
        }
        if (GameManager.Instance.SeatCounter == 2)
        {
            ITween.Moves("welding", -.959f, 1.715f, 1, 0, iTween.EaseType.linear, "weldingM", this.gameObject);
        }
        if (GameManager.Instance.SeatCounter == 3)
        {
            ITween.Moves("welding", 1.736f, 1.715f, 1, 0, iTween.EaseType.linear, "weldingM", this.gameObject);
        }
        if (GameManager.Instance.SeatCounter == 4)
        {
            ITween.Moves("welding", -3.851f, .229f, 1, 0, iTween.EaseType.linear, "weldingM", this.gameObject);
        }
        if (GameManager.Instance.SeatCounter == 5)
        {
            ITween.Moves("welding", -1.03f, .229f, 1, 0, iTween.EaseType.linear, "weldingM", this.gameObject);
        }
        if (GameManager.Instance.SeatCounter == 6)
        {
            ITween.Moves("welding", 1.86f, .2f, 1, 0, iTween.EaseType.linear, "weldingM", this.gameObject);
        }
        if (GameManager.Instance.SeatCounter == 7)
        {
            ITween.Moves("welding", -4.041f, -1.561f, 1, 0, iTween.EaseType.linear, "weldingM", this.gameObject);
        }
        if (GameManager.Instance.SeatCounter == 8)
        {
            ITween.Moves("welding", -.84f, -1.53f, 1, 0, iTween.EaseType.linear, "weldingM", this.gameObject);
        }
        if (GameManager.Instance.SeatCounter == 9)
        {
            ITween.Moves("welding", 2.38f, -1.54f, 1, 0, iTween.EaseType.linear, "weldingM", this.gameObject);
        }
    }

    /// <summary>
    /// Second leg: the effects are stopped while the tool makes its next move for the same seat,
    /// and welding1W follows.
    /// </summary>
    void weldingM()
    {
        GameObject.Find("SparkS").GetComponent<AudioSource>().Stop();
        GameObject.Find("Flare").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("Smoke").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("Sparks").GetComponent<ParticleSystem>().Stop();

        // These if blocks are separate, but since SeatCounter holds one value, only the matching
        // seat's branch runs.
        if (GameManager.Instance.SeatCounter == 1)
        {
            ITween.Moves("welding", -3.075f, 1.648f, 1, 0, iTween.EaseType.linear, "welding1W", this.gameObject);
        }
        if (GameManager.Instance.SeatCounter == 2)
        {
            ITween.Moves("welding", -.398f, 1.725f, 1, 0, iTween.EaseType.linear, "welding1W", this.gameObject);
        }
        if (GameManager.Instance.SeatCounter == 3)
        {
            ITween.Moves("welding", 2.293f, 1.735f, 1, 0, iTween.EaseType.linear, "welding1W", this.gameObject);
        }
        if (GameManager.Instance.SeatCounter == 4)
        {
            ITween.Moves("welding", -3.282f, .21f, 1, 0, iTween.EaseType.linear, "welding1W", this.gameObject);
        }
        if (GameManager.Instance.SeatCounter == 5)
        {
            ITween.Moves("welding", -.459f, .21f, 1, 0, iTween.EaseType.linear, "welding1W", this.gameObject);
        }
        if (GameManager.Instance.SeatCounter == 6)
        {
            ITween.Moves("welding", 2.422f, .201f, 1, 0, iTween.EaseType.linear, "welding1W", this.gameObject);
        }
        if (GameManager.Instance.SeatCounter == 7)
        {
            ITween.Moves("welding", -3.466f, -1.548f, 1, 0, iTween.EaseType.linear, "welding1W", this.gameObject);
        }
        if (GameManager.Instance.SeatCounter == 8)
        {
            ITween.Moves("welding", -.25f, -1.548f, 1, 0, iTween.EaseType.linear, "welding1W", this.gameObject);
        }
        if(GameManager.Instance.SeatCounter==9)
        {
            ITween.Moves("welding", 2.92f, -1.548f, 1, 0, iTween.EaseType.linear, "welding1W", this.gameObject);
        }
    }

    /// <summary>
    /// Third leg: the effects restart and the tool makes its last move for this seat, handing over
    /// to weldingBM.
    /// </summary>
    void welding1W()
    {
        GameObject.Find("SparkS").GetComponent<AudioSource>().Play();
        GameObject.Find("Flare").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Smoke").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Sparks").GetComponent<ParticleSystem>().Play();

        // As in the earlier legs, each seat has one branch here, and every branch names weldingBM
        // next.
        if (GameManager.Instance.SeatCounter == 1)
        {
            ITween.Moves("welding", -3.089f, 1.516f, 1, 0, iTween.EaseType.linear, "weldingBM", this.gameObject);
        }
        if (GameManager.Instance.SeatCounter == 2)
        {
            ITween.Moves("welding", -.411f, 1.516f, 1, 0, iTween.EaseType.linear, "weldingBM", this.gameObject);
        }
        if (GameManager.Instance.SeatCounter == 3)
        {
            ITween.Moves("welding", 2.294f, 1.517f, 1, 0, iTween.EaseType.linear, "weldingBM", this.gameObject);
        }
        if (GameManager.Instance.SeatCounter == 4)
        {
            ITween.Moves("welding", -3.284f, .001f, 1, 0, iTween.EaseType.linear, "weldingBM", this.gameObject);
        }
        if (GameManager.Instance.SeatCounter == 5)
        {
            ITween.Moves("welding", -.468f, .001f, 1, 0, iTween.EaseType.linear, "weldingBM", this.gameObject);
        }
        if (GameManager.Instance.SeatCounter == 6)
        {
            ITween.Moves("welding", 2.42f, .001f, 1, 0, iTween.EaseType.linear, "weldingBM", this.gameObject);
        }
        if (GameManager.Instance.SeatCounter == 7)
        {
            ITween.Moves("welding", -3.46f, -1.79f, 1, 0, iTween.EaseType.linear, "weldingBM", this.gameObject);
        }
        if (GameManager.Instance.SeatCounter == 8)
        {
            ITween.Moves("welding", -.26f, -1.79f, 1, 0, iTween.EaseType.linear, "weldingBM", this.gameObject);
        }
        if (GameManager.Instance.SeatCounter == 9)
        {
            ITween.Moves("welding", 2.92f, -1.79f, 1, 0, iTween.EaseType.linear, "weldingBM", this.gameObject);
        }
    }

    /// <summary>
    /// Finishes the seat. The weld effects stop, a random particle effect and two random sounds
    /// play with the same ranges as the hammer-round endings, and the tool leaves with NextSeatM as
    /// the next step.
    /// </summary>
    void weldingBM()
    {
        GameObject.Find("SparkS").GetComponent<AudioSource>().Stop();
        GameObject.Find("Flare").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("Smoke").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("Sparks").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("TaskP" + Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();
        ITween.Moves("welding", 7.55f, -1.44f, 1, 0, iTween.EaseType.linear, "NextSeatM", this.gameObject);
    }

    /// <summary>
    /// Advances to the next seat. Trace: after seat 9 the counter becomes 10, so Next is set and
    /// NextBtn is brought in with no follow-up. After seat 3 it becomes 4, and SeatSet4 is brought
    /// in just as SeatM would.
    /// </summary>
    void NextSeatM()
    {
        GameManager.Instance.SeatCounter++;
        if (GameManager.Instance.SeatCounter>9)
        {
            // Next is set before NextBtn's move starts, so a release inside the button's current
            // bounds already counts while it is still arriving.
            Next = true;
            ITween.Moves("NextBtn", 5.28f, -2.54f, 1, 0f, iTween.EaseType.easeOutElastic, "", this.gameObject);
        }
        else
        {
            ITween.Moves("SeatSet" + GameManager.Instance.SeatCounter, 5.09f, -2.5f, 1, 0, iTween.EaseType.easeOutElastic, "SeatD", this.gameObject);

        }
    }

    /// <summary>
    /// Polls the mouse every frame, but it only acts on a left-button release over NextBtn once
    /// Next is true.
    /// </summary>
    void Update()
    {
        // ScreenToWorldPoint, given the raw mouse position with z 0, returns a point at the
        // camera's depth. Setting z to 0 lets Bounds.Contains test the point on the z = 0 plane
        // instead.
        Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        mousePos.z = 0;

        // Only the frame in which the left button is released is handled. Holding or pressing does
        // nothing here.
        if (Input.GetMouseButtonUp(0))
        {
            // The bounds test is evaluated before Next, so NextBtn is looked up on every release.
            // If it is missing or inactive, the release throws before Next is consulted.
            if (GameObject.Find("NextBtn").GetComponent<SpriteRenderer>().bounds.Contains(mousePos) && Next == true)
            {
                // Records 1 in PlayerPrefs under the key held in AppConstants.Level3, before the
                // click sound and the scene load.
                PlayerPrefs.SetInt(AppConstants.Level3, 1);
                GameObject.Find("Click").GetComponent<AudioSource>().PlayOneShot(SoundClick);

                // Loads by build index 1. LoadScene finishes on a later frame, so the rest of this
                // block still runs.
                SceneManager.LoadScene(1);
                // Clearing Next stops further releases over NextBtn from repeating the save and
                // the load before the scene actually changes.
                Next = false;
            }
        }
    }
}
