/*
 * Runs a lawn-mowing scene with up to seven mowers, one at a time, counted by
 * GameManager.Instance.MoverCount. Birds loop across the sky from Start. The first mower drives
 * in, a popup grows and shrinks, and the mower is then made draggable with the grass particles
 * attached to it. The public MoverBM sends the current mower away and brings the next one in,
 * moving the camera up for the sixth, until NextBtn appears.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GrassCutting : MonoBehaviour
{
    /// <summary>
    /// Gates the NextBtn click; set only after the seventh mower leaves.
    /// </summary>
    public bool Next;
    public AudioClip SoundClick;
    iTweens ITween = new iTweens();
    // Use this for initialization
    void Start()
    {
        Camera.main.aspect = 1.7708334f;
        Next = false;
        // Counters live on the shared GameManager, so they are reset on each scene start.
        GameManager.Instance.GrassCount = 1;
        GameManager.Instance.MoverCount = 1;
        // The three birds share one loop path but start after random delays of up to 1, 2 and 3 s,
        // so they do not fly in step.
        ITween.MovesLoop("Bird", -7.82f, 2.9f, 5f, UnityEngine.Random.Range(0.1f, 1f), iTween.EaseType.linear, iTween.LoopType.loop, string.Empty, this.gameObject);
        ITween.MovesLoop("Bird1", -7.82f, 2.9f, 5f, UnityEngine.Random.Range(0.1f, 2f), iTween.EaseType.linear, iTween.LoopType.loop, string.Empty, this.gameObject);
        ITween.MovesLoop("Bird2", -7.82f, 2.9f, 5f, UnityEngine.Random.Range(0.1f, 3f), iTween.EaseType.linear, iTween.LoopType.loop, string.Empty, this.gameObject);
        GameObject.Find("popup-2").transform.localScale = new Vector3(0, 0, 0);

        ITween.Moves("Lawnmover" + GameManager.Instance.MoverCount, -6.67f, -2.298f, 1f, 0f, iTween.EaseType.linear, "PopupShow", this.gameObject);

    }

    void PopupShow()
    {
        ITween.Scales("popup-2", 1f, 1f, 1f, 0.1f, iTween.EaseType.easeOutElastic, "PopupB", this.gameObject);
    }
    void PopupB()
    {
        // Waits 2 s before shrinking the popup, then hands the mower to the player.
        ITween.Scales("popup-2", 0f, 0f, 1f, 2f, iTween.EaseType.easeInElastic, "LawnmoverD", this.gameObject);
    }

    /// <summary>
    /// Stops the current mower's tweens and adds DragLawnMover with its BoxCollider enabled. The
    /// shared "GrassP" object is reparented to this mower at a fixed offset, so each new mower
    /// takes it over from the previous one.
    /// </summary>
    void LawnmoverD()
    {
        iTween.Stop(GameObject.Find("Lawnmover" + GameManager.Instance.MoverCount));
        GameObject.Find("Lawnmover" + GameManager.Instance.MoverCount).AddComponent<DragLawnMover>();
        GameObject.Find("Lawnmover" + GameManager.Instance.MoverCount).GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("LawnMover").GetComponent<AudioSource>().Play();
        GameObject.Find("GrassP").transform.parent = GameObject.Find("Lawnmover" + GameManager.Instance.MoverCount).transform;
        GameObject.Find("GrassP").transform.localPosition = new Vector3(1.03f, -1.382f, 0f);
    }

    // Update is called once per frame
    void Update()
    {
        Vector3 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        mousePosition.z = 0;

        if (Input.GetMouseButtonUp(0))
        {


            if (GameObject.Find("NextBtn").GetComponent<SpriteRenderer>().bounds.Contains(mousePosition) && Next)
            {

                GameObject.Find("Click").GetComponent<AudioSource>().PlayOneShot(SoundClick);
                // An ad is requested before scene 7 loads.
                TsAdsManager.ShowUnityAd();
                SceneManager.LoadScene(7);
                Next = false;
            }
        }


    }

    /// <summary>
    /// Stops the engine sound and plays random feedback (TaskP1–14, Front1–7, Task1–11, as the int
    /// Range upper bound is excluded), then drives the mower off to x 9.97.
    /// </summary>
    public void MoverBM()
    {
        GameObject.Find("LawnMover").GetComponent<AudioSource>().Stop();
        GameObject.Find("TaskP" + UnityEngine.Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();

        ITween.Moves("Lawnmover" + GameManager.Instance.MoverCount, 9.97f, -2.298f, 1f, 0f, iTween.EaseType.linear, "AgainMoverM", this.gameObject);
    }

    /// <summary>
    /// After the seventh mower (count 8), NextBtn moves in. Otherwise the next mower drives in and
    /// goes straight to LawnmoverD, so the popup only shows for the first mower. At count 6 the
    /// camera also moves to y 1.89.
    /// </summary>
    void AgainMoverM()
    {
        GameManager.Instance.MoverCount++;
        if (GameManager.Instance.MoverCount > 7)
        {
            Next = true;
            ITween.Moves("NextBtn", 5.28f, -2.54f, 1f, 0f, iTween.EaseType.easeOutElastic, string.Empty, this.gameObject);
        }
        else
        {
            if (GameManager.Instance.MoverCount == 6)
            {
                ITween.Moves("Camera", 0f, 1.89f, 1f, 0f, iTween.EaseType.linear, string.Empty, this.gameObject);
            }

            ITween.Moves("Lawnmover" + GameManager.Instance.MoverCount, -6.67f, -2.298f, 1f, 0f, iTween.EaseType.linear, "LawnmoverD", this.gameObject);
        }
    }
}
