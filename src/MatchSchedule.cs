/*
 * Plays a timed reveal of four boxes and sixteen connecting lines, then enables a Next button that
 * loads scene 12. Start freezes every line and box animator and hides B1 to B4. The BoxANim
 * coroutine then re-enables them in stages, and only at its end sets Next, which Update checks
 * before acting on a click.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class MatchSchedule : MonoBehaviour 
{

    public bool Next;
    iTweens ITween = new iTweens();
    public GameObject B1, B2, B3, B4;
    public AudioClip SoundClick;
	// Use this for initialization
	void Start () 
	{
        // Forces a fixed camera aspect ratio whatever the screen shape.
        Camera.main.aspect = 1.7708334F;
        Next = false;
        // Animators start disabled so no line draws before the coroutine reaches its stage.
        for (int i = 1; i <= 16; i++) 
        {
            GameObject.Find("Line" + i).GetComponent<TrailRenderer>().sortingOrder = 50;
            GameObject.Find("Line" + i).GetComponent<TrailRenderer>().startWidth = 0.02f;
            GameObject.Find("Line" + i).GetComponent<Animator>().enabled = false;
        }
        for (int i = 1; i <= 4; i++)
        {
            GameObject.Find("Box" + i).GetComponent<Animator>().enabled = false;
        }

        B1.SetActive(false);
        B2.SetActive(false);
        B3.SetActive(false);
        B4.SetActive(false);
        StartCoroutine(BoxANim());
    }

    IEnumerator BoxANim() 
    {
        yield return new WaitForSeconds(.5f);
        B1.SetActive(true);
        GameObject.Find("Box1").GetComponent<Animator>().enabled = true;

        yield return new WaitForSeconds(1.5f);

        
        

        for (int i = 1; i <= 4; i++)
        {
            GameObject.Find("Line" + i).GetComponent<TrailRenderer>().sortingOrder = 50;
            GameObject.Find("Line" + i).GetComponent<TrailRenderer>().startWidth = 0.02f;
            GameObject.Find("Line" + i).GetComponent<Animator>().enabled = true;
        }

        B2.SetActive(true);
        GameObject.Find("Box2").GetComponent<Animator>().enabled = true;
        
        

        yield return new WaitForSeconds(1.5f);

        for (int i = 5; i <= 8; i++)
        {
            GameObject.Find("Line" + i).GetComponent<TrailRenderer>().sortingOrder = 50;
            GameObject.Find("Line" + i).GetComponent<TrailRenderer>().startWidth = 0.02f;
            GameObject.Find("Line" + i).GetComponent<Animator>().enabled = true;
        }

        B3.SetActive(true);
        GameObject.Find("Box3").GetComponent<Animator>().enabled = true;

        yield return new WaitForSeconds(1.5f);
       
        
        for (int i = 9; i <= 12; i++)
        {
            GameObject.Find("Line" + i).GetComponent<TrailRenderer>().sortingOrder = 50;
            GameObject.Find("Line" + i).GetComponent<TrailRenderer>().startWidth = 0.02f;
            GameObject.Find("Line" + i).GetComponent<Animator>().enabled = true;
        }
        B4.SetActive(true);
        GameObject.Find("Box4").GetComponent<Animator>().enabled = true;

        yield return new WaitForSeconds(1.5f);

        

        for (int i = 13; i <= 16; i++)
        {
            GameObject.Find("Line" + i).GetComponent<TrailRenderer>().sortingOrder = 50;
            GameObject.Find("Line" + i).GetComponent<TrailRenderer>().startWidth = 0.02f;
            GameObject.Find("Line" + i).GetComponent<Animator>().enabled = true;
        }

        // Next only becomes true here, so clicks on the button during the reveal do nothing.
        Next = true;
        ITween.Moves("NextBtn", 5.28F, -2.54F, 1, 0F, iTween.EaseType.easeOutElastic, "", gameObject);
    }
    // Update is called once per frame
    void Update() 
    {
        Vector3 MousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // Depth is flattened to zero so the camera's z does not place the point outside the
        // sprite's bounds.
        MousePos.z = 0;

        if (Input.GetMouseButtonUp(0))
        {
            if (GameObject.Find("NextBtn").GetComponent<SpriteRenderer>().bounds.Contains(MousePos) && Next)
            {
                GameObject.Find("Click").GetComponent<AudioSource>().PlayOneShot(SoundClick);
                SceneManager.LoadScene(12);
                // Clearing Next stops further clicks from starting another load before the scene
                // changes.
                Next = false;
            }
        }
    }
}
