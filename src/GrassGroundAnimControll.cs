/*
 * Switches a row of four grass rollers, counted by GameManager.Instance.RollerCounter, on and off.
 * One method stops the current roller's two Animators and sets the two stop flags on GameManager.
 * The other plays random feedback, advances the counter, moves the GroundGrass arrow and starts
 * the next roller's Animators; after the fourth roller it calls GroundGrass.NextBtn instead.
 */
using UnityEngine;

public class GrassGroundAnimControll : MonoBehaviour
{

   

	// Use this for initialization
	void Start ()
    {
		
	}

    /// <summary>
    /// Freezes both animators of the current roller, "RollingObject" and "GrassRollF" with the same
    /// counter suffix.
    /// </summary>
    public void RollerAnimsControler()
    {
        GameManager.Instance.BtnStop = true;
        GameManager.Instance.rollerBtnStoper = true;

        GameObject.Find("RollingObject" + GameManager.Instance.RollerCounter).GetComponent<Animator>().enabled = false;
        GameObject.Find("GrassRollF" + GameManager.Instance.RollerCounter).GetComponent<Animator>().enabled = false;


    }

    public void RollerAnimStops()
    {
        GameObject.Find("TaskP" + UnityEngine.Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();
        // Counter 2, 3 or 4 gets its own arrow position; at 5 the sequence ends.
        GameManager.Instance.RollerCounter++;

        if (GameManager.Instance.RollerCounter > 4)
        {
            GameObject.Find("GroundGrass").GetComponent<GroundGrass>().NextBtn();
        }
        else
        {
            if (GameManager.Instance.RollerCounter == 2)
            {
                GameObject.Find("GroundGrass").GetComponent<GroundGrass>().downArrow(-6.11f, -0.43f);
            }
            if (GameManager.Instance.RollerCounter == 3)
            {
                GameObject.Find("GroundGrass").GetComponent<GroundGrass>().downArrow(-6.2f, 0.89f);
            }
            if (GameManager.Instance.RollerCounter == 4)
            {
                GameObject.Find("GroundGrass").GetComponent<GroundGrass>().downArrow(-6.38f, 1.82f);
            }

            GameObject.Find("RollingObject" + GameManager.Instance.RollerCounter).GetComponent<Animator>().enabled = true;
            GameObject.Find("GrassRollF" + GameManager.Instance.RollerCounter).GetComponent<Animator>().enabled = true;
        }
    }
	
	// Update is called once per frame
	void Update ()
    {
        
		
	}
}
