/*
 * Presents seven object sets one at a time. Each set slides into place and, when it arrives, gets
 * the DragFix and ButtonEffect components. GameManager.Instance.ObjectCounter holds the current
 * set and is reset to 1 in Start. NextObject advances it, and after the seventh set it reveals the
 * next button, whose click loads scene 11.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GroundFix : MonoBehaviour {

    public bool Next;
    public AudioClip SoundClick;

    iTweens ITween = new iTweens();

	void Start () {
        UnityEngine.Camera.main.aspect = 1.7708334f;

        Next = false;
        // Must be set before the first Moves call, which builds the name ObjectSet1 from it.
        GameManager.Instance.ObjectCounter = 1;

        for (int i = 1; i <= 7; i++)
        {
            // Hides Object1 through Object7 by setting alpha to 0.
            GameObject.Find("Object" + i).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        }
        ITween.Moves("ObjectSet" + GameManager.Instance.ObjectCounter, 2.76f, -1.66f, 1, 0.5f, iTween.EaseType.easeOutElastic, "ObjectD", gameObject);
    }

    void ObjectD()
    {
        // Reads the counter when the callback runs, so the counter must still name the set that
        // just arrived.
        GameObject.Find("ObjectSet" + GameManager.Instance.ObjectCounter).AddComponent<DragFix>();
        GameObject.Find("ObjectSet" + GameManager.Instance.ObjectCounter).AddComponent<ButtonEffect>();
    }

    void Update()
    {
        Vector3 mpos = UnityEngine.Camera.main.ScreenToWorldPoint(Input.mousePosition);
        mpos.z = 0;

        if (Input.GetMouseButtonUp(0))
        {
            if (GameObject.Find("NextBtn").GetComponent<SpriteRenderer>().bounds.Contains(mpos) && Next)
            {
                GameObject.Find("Click").GetComponent<AudioSource>().PlayOneShot(SoundClick);
                SceneManager.LoadScene(11);
                Next = false;
            }
        }
    }

    public void NextObject()
    {
        GameManager.Instance.ObjectCounter++;

        // For example, called after set 7 the counter becomes 8, so no further set moves and the
        // next button appears instead.
        if (GameManager.Instance.ObjectCounter > 7)
        {
            Next = true;
            ITween.Moves("NextBtn", 5.28f, -2.54f, 1, 0, iTween.EaseType.easeOutElastic, string.Empty, gameObject);
        }
        else
        {
            ITween.Moves("ObjectSet" + GameManager.Instance.ObjectCounter, 2.76f, -1.66f, 1, 0, iTween.EaseType.easeOutElastic, "ObjectD", gameObject);
        }
    }
}
