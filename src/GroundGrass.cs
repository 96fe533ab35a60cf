/*
 * Runs a grass-rolling scene through shared state on GameManager.Instance. Start clears the shared
 * stop flags, sets RollerCounter to 1 and freezes the Animators of four RollingObject/GrassRollF
 * pairs. It then starts RollerM, which after half a second enables the pair named by the counter
 * and shows the down arrow for the first roll. Update resumes a roll when a press lands on the
 * matching GrassRoll sprite while BtnStop and rollerBtnStoper are both set. NextBtn reveals the
 * next button, and a release over it loads scene 5.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class GroundGrass : MonoBehaviour {

    public bool Next;

    public AudioClip SoundClick;

    public bool rollerBtnStoper;

    iTweens ITween = new iTweens();

    /// <summary>
    /// Hides the arrow, stops its tweens and removes any Down or Left arrow effect before moving
    /// it. The fresh DownArrowEffect is then the only effect on it, and the arrow is made opaque
    /// last.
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

    void Start () {
        Next = false;
        UnityEngine.Camera.main.aspect = 1.7708334f;

        TsAdsManager.InitializeAdmobInterstitial();

        // Both birds loop the same path but with random start delays (0.1–1 s and 0.1–2 s), so
        // they do not fly in step.
        ITween.MovesLoop("Bird", -7.82f, 2.9f, 5, Random.Range(0.1f, 1f), iTween.EaseType.linear, iTween.LoopType.loop, string.Empty, gameObject);
        ITween.MovesLoop("Bird1", -7.82f, 2.9f, 5, Random.Range(0.1f, 2f), iTween.EaseType.linear, iTween.LoopType.loop, string.Empty, gameObject);

        GameManager.Instance.BtnStop = false;
        GameManager.Instance.rollerBtnStoper = false;
        rollerBtnStoper = false;

        // Starting at 1 makes RollerM and Update address RollingObject1, GrassRollF1 and
        // GrassRoll1 first.
        GameManager.Instance.RollerCounter = 1;

        for (int i = 1; i <= 4; i++)
        {
            // All four pairs start frozen; later only the pair named by the counter is enabled.
            GameObject.Find("RollingObject" + i).GetComponent<Animator>().enabled = false;
            GameObject.Find("GrassRollF" + i).GetComponent<Animator>().enabled = false;
        }
        StartCoroutine(RollerM());
    }

    IEnumerator RollerM()
    {
        yield return new WaitForSeconds(0.5f);

        // The arrow is placed only for roll 1; later rolls start without moving it.
        if (GameManager.Instance.RollerCounter == 1)
        {
            downArrow(-5.92f, -1.24f);
        }

        GameObject.Find("RollingObject" + GameManager.Instance.RollerCounter).GetComponent<Animator>().enabled = true;
        GameObject.Find("GrassRollF" + GameManager.Instance.RollerCounter).GetComponent<Animator>().enabled = true;
    }
	
	void Update () {

        Vector3 mpos = UnityEngine.Camera.main.ScreenToWorldPoint(Input.mousePosition);
        mpos.z = 0;

        // BtnStop is cleared by the press that hits the stopped roll, so that press is consumed
        // once; a press that misses leaves the roll waiting for its tap.
        if (Input.GetMouseButtonDown(0) && GameManager.Instance.BtnStop)
        {
            // Both shared flags must be true. The tapped sprite is GrassRoll plus the counter, so
            // with RollerCounter at 2 a hit on GrassRoll2 resumes RollingObject2 and GrassRollF2.
            if (GameObject.Find("GrassRoll" + GameManager.Instance.RollerCounter).GetComponent<SpriteRenderer>().bounds.Contains(mpos) && GameManager.Instance.rollerBtnStoper)
            {
                GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                GameObject.Find("RollingObject" + GameManager.Instance.RollerCounter).GetComponent<Animator>().enabled = true;
                GameObject.Find("GrassRollF" + GameManager.Instance.RollerCounter).GetComponent<Animator>().enabled = true;
                GameManager.Instance.rollerBtnStoper = false;
                GameManager.Instance.BtnStop = false;
            }
        }

        if (Input.GetMouseButtonUp(0))
        {
            if (GameObject.Find("NextBtn").GetComponent<SpriteRenderer>().bounds.Contains(mpos) && Next)
            {
                GameObject.Find("Click").GetComponent<AudioSource>().PlayOneShot(SoundClick);
                SceneManager.LoadScene(5);
                Next = false;
            }
        }
    }

    public void NextBtn()
    {
        // Next is set before the slide-in starts, so the button works while it moves.
        Next = true;
        ITween.Moves("NextBtn", 5.28f, -2.54f, 1, 0, iTween.EaseType.easeOutElastic, string.Empty, gameObject);
    }
}
