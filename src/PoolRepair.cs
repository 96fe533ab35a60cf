/*
 * Runs a four-step task in which nets NetS1 to NetS4 are brought in one at a time, each gaining
 * drag and wobble components once it arrives. After the fourth, a random effect and sounds play
 * and Next is enabled. Clicking NextBtn then saves the level 4 unlock key that SelectionS reads
 * and loads scene 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PoolRepair : MonoBehaviour 
{
    public AudioClip SoundClick;
    public bool Next;
    iTweens ITween = new iTweens();
    // Use this for initialization
    void Start()
    {
        Camera.main.aspect = 1.7708334F;
        Next = false;
        GameManager.Instance.NetCount = 1;

        ITween.Moves("NetS" + GameManager.Instance.NetCount, 4.988359F, -2.517343F, 1, 0.1f, iTween.EaseType.easeOutElastic, "NetD", gameObject);
    }

    void NetD()
    {
        GameObject.Find("NetS" + GameManager.Instance.NetCount).AddComponent<DragPoll>();
        GameObject.Find("NetS" + GameManager.Instance.NetCount).AddComponent<ButtonEffect>();
    }

    public void NextNetD() 
    {
        // Counting from 1, the fifth call sees NetCount 5 and ends the task, so exactly four nets
        // are used.
        GameManager.Instance.NetCount++;

        if (GameManager.Instance.NetCount > 4)
        {
            Next = true;
            // Integer Random.Range excludes the upper bound, so these pick TaskP1 to 14, Front1 to
            // 7 and Task1 to 11.
            GameObject.Find("TaskP" + Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
            GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
            GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();
            ITween.Moves("NextBtn", 5.28F, -2.54F, 1, 0F, iTween.EaseType.easeOutElastic, "", gameObject);
        }
        else 
        {
            ITween.Moves("NetS" + GameManager.Instance.NetCount, 4.988359F, -2.517343F, 1, 0.1f, iTween.EaseType.easeOutElastic, "NetD", gameObject);
        }
    }

    // Update is called once per frame
    void Update()
    {
        Vector3 MousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        MousePos.z = 0;

        if (Input.GetMouseButtonUp(0))
        {
            if (GameObject.Find("NextBtn").GetComponent<SpriteRenderer>().bounds.Contains(MousePos) && Next)
            {
                PlayerPrefs.SetInt(AppConstants.Level4, 1);
                GameObject.Find("Click").GetComponent<AudioSource>().PlayOneShot(SoundClick);
                SceneManager.LoadScene(1);
                Next = false;
            }
        }
    }
}
