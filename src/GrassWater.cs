/*
 * Runs a watering scene. Each of four buttons grows a water sprite, adds a watering effect for
 * four seconds, then shrinks the sprite and sets that spot's flag. Update watches the four flags.
 * Once all are set, it starts a chain of tweens whose completion callbacks run in order: Moon,
 * DayShow, SunM, NextBtn. NextBtn sets Next, and only then does a mouse release over the next
 * button load scene 6. Start resets every flag, so each load of the scene begins from the same
 * state.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class GrassWater : MonoBehaviour
{
    /// <summary>
    /// Update checks this before changing scene. It is set only at the end of the tween chain and
    /// cleared after loading, so earlier clicks on the button do nothing.
    /// </summary>
    public bool Next;
    public AudioClip SoundClick;

    /// <summary>
    /// Each tween call below passes a method name and this gameObject. The named private method of
    /// this class runs as that tween's completion callback; these handlers are never called
    /// directly.
    /// </summary>
    iTweens ITween = new iTweens();

    public int Effect;

    /// <summary>
    /// Each w flag is set by its spot's Stop coroutine. wAll latches once all four are set, so the
    /// night sequence in Update starts only once.
    /// </summary>
    public bool w1, w2, w3, w4, wAll;

	void Start () {
        UnityEngine.Camera.main.aspect = 1.7708334f;

        Effect = 0;
        w1 = false;
        w2 = false;
        w3 = false;
        w4 = false;
        wAll = false;
        Next = false;

        // Both sprites start fully transparent (alpha 0); the night sequence fades them in later.
        GameObject.Find("night-sky").GetComponent<SpriteRenderer>().material.color = new Color(1, 1, 1, 0);
        GameObject.Find("growth-grass").GetComponent<SpriteRenderer>().material.color = new Color(1, 1, 1, 0);
    }

    public void Water1Btn()
    {
        print("Yes");
        // Hiding the image and disabling the Button makes each spot usable once, so its coroutine
        // and flag run at most once.
        GameObject.Find("WaterBtn1").GetComponent<UnityEngine.UI.Image>().color = new Color(1, 1, 1, 0);
        GameObject.Find("WaterBtn1").GetComponent<UnityEngine.UI.Button>().enabled = false;
        // Grows Water1 over half a second, while the other spots take one second. Water1Effect
        // runs when the growth ends.
        ITween.Scales("Water1", 0.7304592f, 0.7304592f, 0.5f, 0, iTween.EaseType.linear, "Water1Effect", gameObject);
        GameObject.Find("WateringCan").GetComponent<AudioSource>().Play();
        
    }

    void Water1Effect()
    {
        // Adds the effect and starts the timer that removes it. Water1Stop looks the object up by
        // name again, so it must still be called Water1.
        GameObject.Find("Water1").AddComponent<WaterEffect>();
        StartCoroutine(Water1Stop());
    }

    IEnumerator Water1Stop()
    {
        // After four seconds it removes the effect, starts shrinking the sprite to zero and marks
        // the spot done. The flag is set when shrinking starts, not when it ends.
        yield return new WaitForSeconds(4);

        Destroy(GameObject.Find("Water1").GetComponent<WaterEffect>());
        ITween.Scales("Water1", 0, 0, 0.5f, 0, iTween.EaseType.linear, string.Empty, gameObject);
        w1 = true;
    }

    public void Water2Btn()
    {
        print("Yes");
        GameObject.Find("WaterBtn2").GetComponent<UnityEngine.UI.Image>().color = new Color(1, 1, 1, 0);
        GameObject.Find("WaterBtn2").GetComponent<UnityEngine.UI.Button>().enabled = false;
        // Same flow as Water1Btn, with a one-second grow tween. Water2Effect and Water2Stop mirror
        // the first spot.
        ITween.Scales("Water2", 0.7304592f, 0.7304592f, 1, 0, iTween.EaseType.linear, "Water2Effect", gameObject);
        GameObject.Find("WateringCan").GetComponent<AudioSource>().Play();
    }

    void Water2Effect()
    {
        GameObject.Find("Water2").AddComponent<WaterEffect>();
        StartCoroutine(Water2Stop());
    }

    IEnumerator Water2Stop()
    {
        yield return new WaitForSeconds(4);

        Destroy(GameObject.Find("Water2").GetComponent<WaterEffect>());
        ITween.Scales("Water2", 0, 0, 0.5f, 0, iTween.EaseType.linear, string.Empty, gameObject);
        w2 = true;
    }

    public void Water3Btn()
    {
        print("Yes");
        GameObject.Find("WaterBtn3").GetComponent<UnityEngine.UI.Image>().color = new Color(1, 1, 1, 0);
        GameObject.Find("WaterBtn3").GetComponent<UnityEngine.UI.Button>().enabled = false;
        ITween.Scales("Water3", 0.7304592f, 0.7304592f, 1, 0, iTween.EaseType.linear, "Water3Effect", gameObject);
        GameObject.Find("WateringCan").GetComponent<AudioSource>().Play();
    }

    void Water3Effect()
    {
        GameObject.Find("Water3").AddComponent<WaterEffect>();
        StartCoroutine(Water3Stop());
    }

    IEnumerator Water3Stop()
    {
        yield return new WaitForSeconds(4);

        Destroy(GameObject.Find("Water3").GetComponent<WaterEffect>());
        ITween.Scales("Water3", 0, 0, 0.5f, 0, iTween.EaseType.linear, string.Empty, gameObject);
        w3 = true;
    }

    public void Water4Btn()
    {
        print("Yes");
        GameObject.Find("WaterBtn4").GetComponent<UnityEngine.UI.Image>().color = new Color(1, 1, 1, 0);
        GameObject.Find("WaterBtn4").GetComponent<UnityEngine.UI.Button>().enabled = false;
        ITween.Scales("Water4", 0.7304592f, 0.7304592f, 1, 0, iTween.EaseType.linear, "Water4Effect", gameObject);
        GameObject.Find("WateringCan").GetComponent<AudioSource>().Play();
    }

    void Water4Effect()
    {
        GameObject.Find("Water4").AddComponent<WaterEffect>();
        StartCoroutine(Water4Stop());
    }

    IEnumerator Water4Stop()
    {
        yield return new WaitForSeconds(4);

        Destroy(GameObject.Find("Water4").GetComponent<WaterEffect>());
        ITween.Scales("Water4", 0, 0, 0.5f, 0, iTween.EaseType.linear, string.Empty, gameObject);
        w4 = true;
    }

    void Update()
    {
        // Runs every frame. Once all four spots are done, it stops the watering sound, which may
        // still be playing from the last click, and fades night-sky in. Moon follows when the fade
        // ends.
        if (!wAll && w1 && w2 && w3 && w4)
        {
            GameObject.Find("WateringCan").GetComponent<AudioSource>().Stop();
            ITween.FadeSlow("night-sky", 1, 3, 0.5f, iTween.EaseType.linear, "Moon", gameObject);
            wAll = true;
        }

        // Zeroing z drops the camera depth from the converted point, so Contains can match the
        // flat sprite bounds of the button.
        Vector3 mpos = UnityEngine.Camera.main.ScreenToWorldPoint(Input.mousePosition);
        mpos.z = 0;

        if (Input.GetMouseButtonUp(0))
        {
            // A release inside the NextBtn sprite counts only when Next is set. The click sound
            // plays, then build index 6 loads.
            if (GameObject.Find("NextBtn").GetComponent<SpriteRenderer>().bounds.Contains(mpos) && Next)
            {
                GameObject.Find("Click").GetComponent<AudioSource>().PlayOneShot(SoundClick);
                SceneManager.LoadScene(6);
                Next = false;
            }
        }
    }

    void Moon()
    {
        // Fades growth-grass in alongside the Moons move. Only the Moons tween carries a callback,
        // so DayShow follows the moon's three-second move.
        ITween.Moves("Moons", 1.49f, 5.59f, 3, 0, iTween.EaseType.linear, "DayShow", gameObject);
        ITween.FadeSlow("growth-grass", 1, 2, 0, iTween.EaseType.linear, string.Empty, gameObject);
    }

    void DayShow()
    {
        // Fades night-sky back to alpha 0; SunM runs when the fade finishes.
        ITween.FadeSlow("night-sky", 0, 2, 0, iTween.EaseType.linear, "SunM", gameObject);
    }

    void SunM()
    {
        // The sun's move ends by calling NextBtn, the last step of the chain.
        ITween.Moves("sun", 4.88f, 2.99f, 2, 0, iTween.EaseType.linear, "NextBtn", gameObject);
    }

    void NextBtn()
    {
        Next = true;

        // Random.Range with int arguments excludes the upper bound, so these pick TaskP1–TaskP14,
        // Front1–Front7 and Task1–Task11.
        GameObject.Find("TaskP" + (Random.Range(1, 15))).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + (Random.Range(1, 8))).GetComponent<AudioSource>().Play();
        GameObject.Find("Task" + (Random.Range(1, 12))).GetComponent<AudioSource>().Play();

        // Next is already true, so the button can be clicked while it is still sliding in.
        ITween.Moves("NextBtn", 5.28f, -2.54f, 1, 0, iTween.EaseType.easeOutElastic, string.Empty, gameObject);
    }
}
