/*
 * Drives a flood-light assembly mini-game as a chain of steps, where each tween call hands ITween
 * the name of the method that runs next. A rod stand drops in. Then, four times over, a rod set is
 * placed, welded and hammered, with GameManager.Instance.FloodRodsCounter choosing which rod and
 * where the tools go. Three light boxes then arrive: their lids are clicked off one by one, and
 * fifteen box lights follow, counted by LightCounter. The final stage waits in Update for a click
 * on the circuit board, three wire flags in GameManager and a light-on click before NextBtn loads
 * the next scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class FloodLights : MonoBehaviour
{

    /// <summary>
    /// Gates the NextBtn click in Update; only the light-on click sets it true, and it is cleared
    /// again once the scene load starts.
    /// </summary>
    public bool Next;
    public AudioClip SoundClick;

    /// <summary>
    /// Tween helper used for every move and scale below; the hammer swing calls iTween.RotateTo
    /// directly instead.
    /// </summary>
    iTweens ITween = new iTweens();
    /// <summary>
    /// Allows a single lid click at a time: cleared as soon as a lid starts moving and set again by
    /// NextLid, so repeated clicks during the 0.2 s tweens are ignored.
    /// </summary>
    public bool BoxBtn;
    /// <summary>
    /// Index of the current BoxLid, from 1 to 3; reaching 4 in NextLid ends the lid phase.
    /// </summary>
    public int BtnCount;
    /// <summary>
    /// True only between LidsOpen and the third lid leaving, so Update looks up BoxLid objects only
    /// while they are in play.
    /// </summary>
    public bool ConditionLidBtn;

    /// <summary>
    /// Arms the first circuit-board click, which opens the wiring popup.
    /// </summary>
    public bool WiresBtn;
    public GameObject wires;

    /// <summary>
    /// Arms the second circuit-board click, which lights the lamp; BoardBack sets it only after all
    /// three wires are connected.
    /// </summary>
    public bool LightOnBtn;

    /// <summary>
    /// Moves the shared "Arrow" hint to (pX, pY), keeping only one animation on it. The arrow is
    /// hidden and its tweens stopped, then any DownArrowEffect or LeftArrowEffect is removed before
    /// a fresh DownArrowEffect is added, so old and new effects never run together. It is shown
    /// again only once it sits at the new spot.
    /// </summary>
    public void downArrow(float pX, float pY)
    {
        GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        iTween.Stop(GameObject.Find("Arrow"));
        if (GameObject.Find("Arrow").GetComponent<DownArrowEffect>() != null)
        {
            Destroy(GameObject.Find("Arrow").GetComponent<DownArrowEffect>());
        }
        if (GameObject.Find("Arrow").GetComponent<LeftArrowEffect>() != null)
        {
            Destroy(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>());
        }
        GameObject.Find("Arrow").transform.position = new Vector2(pX, pY);
        GameObject.Find("Arrow").AddComponent<DownArrowEffect>();
        GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
    }

    // Use this for initialization
    void Start()
    {
        // Forces roughly a 16:9 aspect so that the hard-coded world coordinates used below line up
        // with the sprites.
        Camera.main.aspect = 1.7708334f;
        TsAdsManager.InitializeAdmobInterstitial();

        // GameManager.Instance is shared state, so the wire flags and counters are reset on every
        // scene start; otherwise values from an earlier run could skip steps, for example WireAll
        // left true would stop BoardBack from ever starting.
        GameManager.Instance.Wire1 = false;
        GameManager.Instance.Wire2 = false;
        GameManager.Instance.Wire3 = false;
        GameManager.Instance.WireAll = false;
        LightOnBtn = false;


        Next = false;
        GameObject.Find("popup-1").transform.localScale = new Vector3(0, 0, 0);
        GameObject.Find("red-c").GetComponent<SpriteRenderer>().material.color = new Color(1, 1, 1, 0);
        GameObject.Find("purple-c").GetComponent<SpriteRenderer>().material.color = new Color(1, 1, 1, 0);
        GameObject.Find("green-c").GetComponent<SpriteRenderer>().material.color = new Color(1, 1, 1, 0);
        GameObject.Find("Circle").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

        wires.SetActive(false);
        WiresBtn = false;

        BoxBtn = false;
        BtnCount = 0;
        ConditionLidBtn = false;
        GameManager.Instance.FloodRodsCounter = 1;
        GameManager.Instance.LightCounter = 1;

        // All four tool buttons start disabled; each is enabled only when its turn in the chain
        // comes.
        GameObject.Find("StandBtn").GetComponent<Button>().interactable = false;
        GameObject.Find("RodsBtn").GetComponent<Button>().interactable = false;
        GameObject.Find("WeldingBtn").GetComponent<Button>().interactable = false;
        GameObject.Find("HammerBtn").GetComponent<Button>().interactable = false;



        StartCoroutine(BtnAl());

       
    }

    /// <summary>
    /// Enables the first button (StandBtn) half a second after Start and adds its ButtonEffect.
    /// </summary>
    IEnumerator BtnAl()
    {
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("StandBtn").GetComponent<Button>().interactable = true;
        GameObject.Find("StandBtn").AddComponent<ButtonEffect>();
    }

    /// <summary>
    /// Each tool button follows the same pattern: it disables itself, removes its ButtonEffect,
    /// stops its tweens and resets its rotation to upright. It then tweens its tool or part into
    /// place and names the next step.
    /// </summary>
    public void StandBtn()
    {
        GameObject.Find("StandBtn").GetComponent<Button>().interactable = false;
        Destroy(GameObject.Find("StandBtn").GetComponent<ButtonEffect>());
        iTween.Stop(GameObject.Find("StandBtn"));
        GameObject.Find("StandBtn").transform.localRotation = Quaternion.Euler(0, 0, 0);
        ITween.Moves("MainRod", 0.68f, -1.035412f, 0.5f, 0f, iTween.EaseType.easeOutBounce, "RodsBtnAl", this.gameObject);
    }

    void RodsBtnAl()
    {
        GameObject.Find("RodsBtn").GetComponent<Button>().interactable = true;
        GameObject.Find("RodsBtn").AddComponent<ButtonEffect>();
    }
    public void RodsBtns()
    {
        GameObject.Find("RodsBtn").GetComponent<Button>().interactable = false;
        Destroy(GameObject.Find("RodsBtn").GetComponent<ButtonEffect>());
        iTween.Stop(GameObject.Find("RodsBtn"));
        GameObject.Find("RodsBtn").transform.localRotation = Quaternion.Euler(0, 0, 0);
        // Picks the rod set by FloodRodsCounter, so the first press moves "LightRodSet1" and the
        // fourth moves "LightRodSet4".
        ITween.Moves("LightRodSet" + GameManager.Instance.FloodRodsCounter, 4.13f, -1.59f, 1f, 0f, iTween.EaseType.easeOutBounce, "LightRodsD", this.gameObject);
    }

    void LightRodsD()
    {
        GameObject.Find("LightRodSet" + GameManager.Instance.FloodRodsCounter).AddComponent<DragFloodLight>();
        GameObject.Find("LightRodSet" + GameManager.Instance.FloodRodsCounter).AddComponent<ButtonEffect>();
    }

    public void WeldingBtnAL()
    {
        GameObject.Find("WeldingBtn").GetComponent<Button>().interactable = true;
        GameObject.Find("WeldingBtn").AddComponent<ButtonEffect>();
    }
    /// <summary>
    /// Slides the welding tool in to (3.96, -1.47); WeldingsD then points the arrow at it and makes
    /// it draggable.
    /// </summary>
    public void WeldingBtns()
    {
        GameObject.Find("WeldingBtn").GetComponent<Button>().interactable = false;
        Destroy(GameObject.Find("WeldingBtn").GetComponent<ButtonEffect>());
        iTween.Stop(GameObject.Find("WeldingBtn"));
        GameObject.Find("WeldingBtn").transform.localRotation = Quaternion.Euler(0, 0, 0);
        ITween.Moves("welding", 3.96f, -1.47f, 1f, 0f, iTween.EaseType.easeOutBounce, "WeldingsD", this.gameObject);

    }

    void WeldingsD()
    {
        downArrow(4.42f, -0.66f);
        GameObject.Find("welding").AddComponent<DragFloodLight>();
    }

    /// <summary>
    /// Starts the first weld pass: sparks, flare, smoke and sound play while the tool moves
    /// linearly to that rod's joint. Only counter values 1 to 4 have a branch; any other value
    /// moves nothing and the chain stops here.
    /// </summary>
    public void WeldingWork()
    {
        GameObject.Find("SparkS").GetComponent<AudioSource>().Play();
        GameObject.Find("Flare").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Smoke").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Sparks").GetComponent<ParticleSystem>().Play();

        if (GameManager.Instance.FloodRodsCounter == 1)
        {
            ITween.Moves("welding", 0.533f, 0.096f, 1f, 0f, iTween.EaseType.linear, "AgainWedlingWork", this.gameObject);
        }

        if(GameManager.Instance.FloodRodsCounter == 2)
        {
            ITween.Moves("welding", 2.2f, 0.27f, 1f, 0f, iTween.EaseType.linear, "AgainWedlingWork", this.gameObject);
        }
        if(GameManager.Instance.FloodRodsCounter == 3)
        {
            ITween.Moves("welding", -1.06f, 0.275f, 1f, 0f, iTween.EaseType.linear, "AgainWedlingWork", this.gameObject);
        }

        if(GameManager.Instance.FloodRodsCounter == 4)
        {
            ITween.Moves("welding", 0.525f, 1.421f, 1f, 0f, iTween.EaseType.linear, "AgainWedlingWork", this.gameObject);
        }
    }

    /// <summary>
    /// Second pass along the same row for the same counter. For rod 1 the tool goes from x 0.533 to
    /// 0.839, 0.306 units at the same y, before WeldingBM runs.
    /// </summary>
    void AgainWedlingWork()
    {
        GameObject.Find("SparkS").GetComponent<AudioSource>().Play();
        GameObject.Find("Flare").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Smoke").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Sparks").GetComponent<ParticleSystem>().Play();

        if (GameManager.Instance.FloodRodsCounter == 1)
        {
            ITween.Moves("welding", 0.839f, 0.096f, 1f, 0f, iTween.EaseType.linear, "WeldingBM", this.gameObject);
        }

        if (GameManager.Instance.FloodRodsCounter == 2)
        {
            ITween.Moves("welding", 2.411f, 0.27f, 1f, 0f, iTween.EaseType.linear, "WeldingBM", this.gameObject);
        }
        if (GameManager.Instance.FloodRodsCounter == 3)
        {
            ITween.Moves("welding", -0.85f, 0.275f, 1f, 0f, iTween.EaseType.linear, "WeldingBM", this.gameObject);
        }

        if (GameManager.Instance.FloodRodsCounter == 4)
        {
            ITween.Moves("welding", 0.825f, 1.421f, 1f, 0f, iTween.EaseType.linear, "WeldingBM", this.gameObject);
        }


    }

    /// <summary>
    /// Stops the weld effects and plays random feedback. Random.Range(int, int) excludes its upper
    /// bound, so the names picked are TaskP1–TaskP14, Front1–Front7 and Task1–Task11. The tool then
    /// leaves to x 8.43 and the hammer button is enabled.
    /// </summary>
    void WeldingBM()
    {
        GameObject.Find("SparkS").GetComponent<AudioSource>().Stop();
        GameObject.Find("Flare").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("Smoke").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("Sparks").GetComponent<ParticleSystem>().Stop();

        GameObject.Find("TaskP" + UnityEngine.Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();

        ITween.Moves("welding", 8.43f, -1.44f, 1f, 0f, iTween.EaseType.easeInElastic, "HammerBtnAL", this.gameObject);
     
    }

    void HammerBtnAL()
    {
        GameObject.Find("HammerBtn").GetComponent<Button>().interactable = true;
        GameObject.Find("HammerBtn").AddComponent<ButtonEffect>();
    }

    public void HammerBtn()
    {
        GameObject.Find("HammerBtn").GetComponent<Button>().interactable = false;
        Destroy(GameObject.Find("HammerBtn").GetComponent<ButtonEffect>());
        iTween.Stop(GameObject.Find("HammerBtn"));
        GameObject.Find("HammerBtn").transform.localRotation = Quaternion.Euler(0, 0, 0);
        ITween.Moves("hammer", 4.8f, -2.47f, 1f, 0f, iTween.EaseType.easeOutBounce, "HammerD", this.gameObject);
    }

    void HammerD()
    {
        downArrow(4.78f, -0.7f);
        GameObject.Find("hammer").AddComponent<DragFloodLight>();
    }

    /// <summary>
    /// Two hammer blows as a four-step rotation chain: snap to -78.595°, bounce to 0° (sound), back
    /// to -78.595°, bounce to 0° (sound), back to -78.595°, then HammerBM. Each 0.3 s RotateTo
    /// names the next method through "oncomplete" with this object as its target.
    /// </summary>
    public void HammerWork()
    {
        GameObject.Find("hammer").transform.localRotation = Quaternion.Euler(0, 0, -78.595f);
        iTween.RotateTo(GameObject.Find("hammer"), iTween.Hash("z", 0f, "time", 0.3f, "delay", 0.01f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "hS1s", "oncompletetarget", gameObject));
        GameObject.Find("H").GetComponent<AudioSource>().Play();
       
    }

    void hS1s()
    {
        iTween.RotateTo(GameObject.Find("hammer"), iTween.Hash("z", -78.595f, "time", 0.3f, "easetype", iTween.EaseType.linear, "oncomplete", "hS2s", "oncompletetarget", gameObject));
    }

    void hS2s()
    {
        iTween.RotateTo(GameObject.Find("hammer"), iTween.Hash("z", 0f, "time", 0.3f, "delay", 0.01f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "hS3s", "oncompletetarget", gameObject));
        GameObject.Find("H").GetComponent<AudioSource>().Play();
    }

    void hS3s()
    {
        iTween.RotateTo(GameObject.Find("hammer"), iTween.Hash("z", -78.595f, "time", 0.3f, "easetype", iTween.EaseType.linear, "oncomplete", "HammerBM", "oncompletetarget", gameObject));
    }

    void HammerBM()
    {
        GameObject.Find("TaskP" + UnityEngine.Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();

        ITween.Moves("hammer", 7.898f, -2.965f, 1f, 0f, iTween.EaseType.easeInElastic, "NextRodAgain", this.gameObject);
    }

    /// <summary>
    /// Ends one rod cycle. With the counter at 4 it becomes 5, which starts the light boxes. They
    /// arrive staggered by delays of 0.1, 0.2 and 0.3 s, and only the last one names LidsOpen, so
    /// the lids open after all three have started. Below 5, only RodsBtn is re-enabled for the next
    /// rod.
    /// </summary>
    void NextRodAgain()
    {
        GameManager.Instance.FloodRodsCounter++;
        if (GameManager.Instance.FloodRodsCounter > 4)
        {
            ITween.Moves("LightBox1", 0.84f, -2.8f, 1f, 0.1f, iTween.EaseType.easeOutElastic, string.Empty, this.gameObject);
            ITween.Moves("LightBox2", 4.49f, -2.8f, 1f, 0.2f, iTween.EaseType.easeOutElastic, string.Empty, this.gameObject);
            ITween.Moves("LightBox3", -2.87f, -2.8f, 1f, 0.3f, iTween.EaseType.easeOutElastic, "LidsOpen", this.gameObject);

        }

        else
        {
            GameObject.Find("RodsBtn").GetComponent<Button>().interactable = true;
        }

            
    }

    /// <summary>
    /// Opens the lid phase at BoxLid1 and marks it with an ArrowEffect; Update handles the clicks
    /// from here.
    /// </summary>
    void LidsOpen()
    {
        BoxBtn = true;
        BtnCount = 1;
        ConditionLidBtn = true;
        GameObject.Find("BoxLid" + BtnCount).AddComponent<ArrowEffect>();
    }


    // Update is called once per frame
    void Update()
    {
        // The mouse position is turned into world space and z is zeroed, so that bounds.Contains
        // tests against the 2D sprite bounds regardless of the camera depth.
        Vector3 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        mousePosition.z = 0;

        // Every click test runs on mouse-button release only.
        if (Input.GetMouseButtonUp(0))
        {
            if (ConditionLidBtn)
            {
                if (GameObject.Find("BoxLid" + BtnCount).GetComponent<SpriteRenderer>().bounds.Contains(mousePosition) && BoxBtn)
                {
                   
                    print("yes");
                    GameObject.Find("button_29").GetComponent<AudioSource>().Play();
                    // The lid is detached from its parent before it is tweened to (0.75, -1.8);
                    // lidBack then sends it off to x 9.23.
                    GameObject.Find("BoxLid" + BtnCount).transform.parent = null;
                    ITween.Moves("BoxLid" + BtnCount, 0.7499998f, -1.8f, 0.2f, 0f, iTween.EaseType.linear, "lidBack", this.gameObject);
                       BoxBtn = false;
                }
            }


            if (GameObject.Find("circuit-b").GetComponent<SpriteRenderer>().bounds.Contains(mousePosition) && WiresBtn)
            {
                GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

                wires.SetActive(true);
                ITween.Scales("popup-1", 1f, 1f, 1f, 0.1f, iTween.EaseType.easeOutElastic, "PopupB", this.gameObject);

                WiresBtn = false;
            }

            // Uses the same circuit-b sprite as the wiring click; which branch runs depends on
            // whether WiresBtn or LightOnBtn is armed at that moment.
            if (GameObject.Find("circuit-b").GetComponent<SpriteRenderer>().bounds.Contains(mousePosition) && LightOnBtn)
            {
                GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1 ,1 ,0);
                GameObject.Find("light-on").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                Next = true;
                ITween.Moves("NextBtn", 5.28f, -2.54f, 1f, 0f, iTween.EaseType.easeOutElastic, string.Empty, this.gameObject);
                LightOnBtn = false;
            }


            if (GameObject.Find("NextBtn").GetComponent<SpriteRenderer>().bounds.Contains(mousePosition) && Next)
            {
                GameObject.Find("Click").GetComponent<AudioSource>().PlayOneShot(SoundClick);
                // Loads the scene at build index 10.
                SceneManager.LoadScene(10);
                Next = false;
            }
        }
        // Starts BoardBack once, as soon as Wire1, Wire2 and Wire3 are all true; WireAll stops the
        // coroutine from starting again on later frames.
        if (!GameManager.Instance.WireAll)
        {
            if (GameManager.Instance.Wire1)
            {
                
                if (GameManager.Instance.Wire2)
                {
                    if (GameManager.Instance.Wire3)
                    {
                        StartCoroutine(BoardBack());
                        GameManager.Instance.WireAll = true;

                    }
                }
            }
        }

        
    }

    void lidBack()
    {
        ITween.Moves("BoxLid" + BtnCount, 9.23f, -1.8f, 0.2f, 0f, iTween.EaseType.linear, "NextLid", this.gameObject);
        
    }

    /// <summary>
    /// Advances the lid count after each lid leaves. Once the third lid is gone (count 4), lid
    /// clicks are switched off and the current BoxLight becomes draggable. Before that, the click
    /// is re-armed and the next lid gets its ArrowEffect.
    /// </summary>
    void NextLid()
    {
        BtnCount++;
        if (BtnCount > 3)
        {
            print("Next");
            ConditionLidBtn = false;
            GameObject.Find("BoxLight" + GameManager.Instance.LightCounter).AddComponent<DragFloodLight>();
            GameObject.Find("BoxLight" + GameManager.Instance.LightCounter).AddComponent<ButtonEffect>();
        }
        else
        {
            print("NO");
            BoxBtn = true;
            GameObject.Find("BoxLid" + BtnCount).AddComponent<ArrowEffect>();
        }
    }

    /// <summary>
    /// The popup scales up in Update and shrinks back here; WirsD then makes all six wire ends
    /// draggable: RedConnect, PurpleConnect and YellowConnect, 1 and 2 of each.
    /// </summary>
    void PopupB()
    {
        ITween.Scales("popup-1", 0f, 0f, 1f, 0.1f, iTween.EaseType.easeOutElastic, "WirsD", this.gameObject);
    }


    void WirsD()
    {
        for (int i = 1; i <= 2; i++)
        {
            GameObject.Find("RedConnect" + i).AddComponent<DragFloodLight>();
        }
        for (int i = 1; i <= 2; i++)
        {
            GameObject.Find("PurpleConnect" + i).AddComponent<DragFloodLight>();
        }
        for (int i = 1; i <= 2; i++)
        {
            GameObject.Find("YellowConnect" + i).AddComponent<DragFloodLight>();
        }

    }
    /// <summary>
    /// Called once per placed light. After the fifteenth, the counter reaches 16 and the three
    /// boxes drop to y -5.26 with staggered delays, and only the last one names WireBtn. Otherwise
    /// the next BoxLight becomes draggable with a ButtonEffect.
    /// </summary>
    public void NextLight()
    {
        GameManager.Instance.LightCounter++;
        if (GameManager.Instance.LightCounter > 15)
        {
            ITween.Moves("LightBox1", 0.84f, -5.26f, 1f, 0.1f, iTween.EaseType.easeInElastic, string.Empty, this.gameObject);
            ITween.Moves("LightBox2", 4.49f, -5.26f, 1f, 0.2f, iTween.EaseType.easeInElastic, string.Empty, this.gameObject);
            ITween.Moves("LightBox3", -2.87f, -5.26f, 1f, 0.3f, iTween.EaseType.easeInElastic, "WireBtn", this.gameObject);

        }

        else
        {
            GameObject.Find("BoxLight" + GameManager.Instance.LightCounter).AddComponent<DragFloodLight>();
            GameObject.Find("BoxLight" + GameManager.Instance.LightCounter).AddComponent<ButtonEffect>();
        }


    }

    /// <summary>
    /// Points the arrow at the circuit board at (0.71, 0.1) and arms the first board click.
    /// </summary>
    void WireBtn()
    {
        downArrow(0.71f, 0.1f);
        WiresBtn = true;
    }

    /// <summary>
    /// After a one-second pause, hides the wiring, arms the light-on click and points the arrow
    /// back at the board.
    /// </summary>
    IEnumerator BoardBack()
    {
        yield return new WaitForSeconds(1f);
        wires.SetActive(false);
        LightOnBtn = true;
        downArrow(0.71f, 0.1f);
        print("NextBtn M");
    }
}
