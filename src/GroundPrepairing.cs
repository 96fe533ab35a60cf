/*
 * Drives a line-painting scene in three stages, advanced by tween callbacks and counters on
 * GameManager.Instance. Start hides the 22 numbered circles, the truck variants and connectors,
 * and freezes the truck Animators. It also sets LiningCounter to 2 and TruckCount to 1, then pops
 * popup-3 up and back down, after which CarAl shows circles 1–2 and a draggable connector. The
 * public Trucline and OtherSide methods play truck animations from the counter and pan the camera
 * to show the next circles. CameraZ pans and zooms out, then reveals the next button, which loads
 * scene 8.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class GroundPrepairing : MonoBehaviour {

    public bool Next;

    public AudioClip SoundClick;

    iTweens ITween = new iTweens();

    void Start()
    {
        UnityEngine.Camera.main.aspect = 1.7708334f;

        Next = false;

        ITween.MovesLoop("Bird", -10.47f, 5.77f, 5, Random.Range(0.1f, 1f), iTween.EaseType.linear, iTween.LoopType.loop, string.Empty, gameObject);
        ITween.MovesLoop("Bird1", -10.47f, 5.77f, 5, Random.Range(0.1f, 2f), iTween.EaseType.linear, iTween.LoopType.loop, string.Empty, gameObject);

        for (int index = 1; index <= 22; index++)
        {
            GameObject.Find("Num" + index).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            GameObject.Find("Circle" + index).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        }
        // popup-3 starts at scale zero so the Start tween can grow it.
        GameObject.Find("popup-3").transform.localScale = new Vector3(0, 0, 0);

        GameObject.Find("paint-truckCRV").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        GameObject.Find("paint-truckCLV").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        GameObject.Find("paint-truckT").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        GameObject.Find("Circle3Connet").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

        // TrucLineAnims builds a state name from LiningCounter, so the first line it plays is
        // LineCreat1to2.
        GameManager.Instance.LiningCounter = 2;
        GameManager.Instance.TruckCount = 1;

        GameObject.Find("paint-truck").GetComponent<Animator>().enabled = false;
        GameObject.Find("paint-truckR").GetComponent<Animator>().enabled = false;
        GameObject.Find("GameObject").GetComponent<Animator>().enabled = false;
        GameObject.Find("CurveTrcuk").GetComponent<Animator>().enabled = false;
        GameObject.Find("Curve2Trcuk").GetComponent<Animator>().enabled = false;

        GameObject.Find("CircleConnet").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        // PopupB shrinks the popup after a delay and hands off to CarAl.
        ITween.Scales("popup-3", 1, 1, 1, 0.1f, iTween.EaseType.easeOutElastic, "PopupB", gameObject);
    }

    void PopupB()
    {
        ITween.Scales("popup-3", 0, 0, 1, 2, iTween.EaseType.easeOutElastic, "CarAl", gameObject);
    }

    IEnumerator CarAl()
    {
        yield return new WaitForSeconds(0.01f);

        // Shows circles 1 and 2 only; the other circles stay hidden until their stage.
        for (int index = 1; index <= 2; index++)
        {
            GameObject.Find("Num" + index).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
            GameObject.Find("Circle" + index).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        }
        Debug.Log("Yeeeeeeee");
        GameObject.Find("CircleConnet").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        // Circle2Connet and Circle3Connet get the same component only in the later stages.
        GameObject.Find("CircleConnet").AddComponent<DragConnect>();

    }

    public void TrucLineAnims()
    {
        Debug.Log("usa");

        // Three cases: above 10 does nothing, exactly 10 shows the curve truck and starts
        // CurveTrcuk, and lower values play "LineCreat1to" plus the counter. At 5, for example,
        // that is LineCreat1to5.
        if (GameManager.Instance.LiningCounter > 10)
        {
        }
        else if (GameManager.Instance.LiningCounter == 10)
        {
            GameObject.Find("paint-truckCRV").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
            GameObject.Find("CurveTrcuk").GetComponent<Animator>().enabled = true;
        }
        else
        {
            Debug.Log("Yeeeeeeee");
            GameObject.Find("paint-truck").GetComponent<Animator>().enabled = true;
            GameObject.Find("paint-truck").GetComponent<Animator>().Play("LineCreat1to" + GameManager.Instance.LiningCounter);
        }
    }

    public void OtherSideLines()
    {
        print("next");
        // Pans the camera to x 2.81 over one second; Next2CountAl runs on arrival.
        iTween.MoveTo(GameObject.Find("Main Camera"), iTween.Hash("x", 2.81f, "y", -0.01f, "time", 1, "easetype", iTween.EaseType.linear,
                    "oncomplete", "Next2CountAl", "oncompletetarget", gameObject));
    }

    void Next2CountAl()
    {
        for (int index = 11; index <= 12; index++)
        {
            GameObject.Find("Num" + index).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
            GameObject.Find("Circle" + index).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        }
        // Moves the counters to the second side, LiningCounter 12 and TruckCount 11, matching
        // circles 11 and 12 just shown.
        GameManager.Instance.LiningCounter = 12;
        GameManager.Instance.TruckCount = 11;
        GameObject.Find("Circle2Connet").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        GameObject.Find("Circle2Connet").AddComponent<DragConnect>();
    }

    public void TrucLine2Anims()
    {
        // Same cases as the first side: above 20 nothing, 20 starts Curve2Trcuk, and lower values
        // play "LineCreat2to" plus the counter. The first call after Next2CountAl plays
        // LineCreat2to12.
        if (GameManager.Instance.LiningCounter > 20)
        {
        }
        else if (GameManager.Instance.LiningCounter == 20)
        {
            GameObject.Find("paint-truckCLV").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
            GameObject.Find("Curve2Trcuk").GetComponent<Animator>().enabled = true;
        }
        else
        {
            GameObject.Find("paint-truckR").GetComponent<Animator>().enabled = true;
            GameObject.Find("paint-truckR").GetComponent<Animator>().Play("LineCreat2to" + GameManager.Instance.LiningCounter);
        }
    }

    public void OtherSide2Lines()
    {
        // Pans back to x 0 and shows circles 21–22 and Circle3Connet on arrival; the counters are
        // left unchanged.
        iTween.MoveTo(GameObject.Find("Main Camera"), iTween.Hash("x", 0, "y", -0.01f, "time", 1, "easetype", iTween.EaseType.linear,
                    "oncomplete", "Next3CountAl", "oncompletetarget", gameObject));
    }

    void Next3CountAl()
    {
        for (int index = 21; index <= 22; index++)
        {
            GameObject.Find("Num" + index).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
            GameObject.Find("Circle" + index).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        }
        GameObject.Find("Circle3Connet").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        GameObject.Find("Circle3Connet").AddComponent<DragConnect>();
    }

    public void TrucLine3Anims()
    {
        GameObject.Find("paint-truckT").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        GameObject.Find("GameObject").GetComponent<Animator>().enabled = true;
    }

    public void CameraZ()
    {
        // The pan and zoom run side by side. The pan tween and Zooming both wait 0.5 s before
        // changing the camera.
        iTween.MoveTo(GameObject.Find("Main Camera"), iTween.Hash("x", 0, "y", 0.3f, "time", 3, "delay", 0.5f, "easetype", iTween.EaseType.linear,
            "oncomplete", string.Empty, "oncompletetarget", gameObject));
        StartCoroutine(Zooming());
    }

    IEnumerator Zooming()
    {
        yield return new WaitForSeconds(0.5f);

        // Adds 0.01 per step until the size reaches 5.34. From a size of 5.0 that takes about 34
        // steps, with each wait lasting at least one frame. NextBtn follows.
        while (GameObject.Find("Main Camera").GetComponent<UnityEngine.Camera>().orthographicSize < 5.34f)
        {
            GameObject.Find("Main Camera").GetComponent<UnityEngine.Camera>().orthographicSize += 0.01f;
            yield return new WaitForSeconds(0.001f);
        }
        NextBtn();
    }

    void NextBtn()
    {
        // Same random cue picks as in other scenes: TaskP1–14, Front1–7, Task1–11.
        GameObject.Find("TaskP" + (Random.Range(1, 15))).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + (Random.Range(1, 8))).GetComponent<AudioSource>().Play();
        GameObject.Find("Task" + (Random.Range(1, 12))).GetComponent<AudioSource>().Play();
        
        Next = true;
        ITween.Moves("NextBtn", 7.83f, -3.6f, 1, 0, iTween.EaseType.easeOutElastic, string.Empty, gameObject);
    }

    void Update()
    {
        Vector3 mpos = UnityEngine.Camera.main.ScreenToWorldPoint(Input.mousePosition);
        mpos.z = 0;

        if (Input.GetMouseButtonUp(0))
        {
            // Releasing over the button after NextBtn has run loads build index 8.
            if (GameObject.Find("NextBtn").GetComponent<SpriteRenderer>().bounds.Contains(mpos) && Next)
            {
                GameObject.Find("Click").GetComponent<AudioSource>().PlayOneShot(SoundClick);
                SceneManager.LoadScene(8);
                Next = false;
            }
        }
    }
}
