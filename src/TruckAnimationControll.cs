/*
 * Advances a numbered marker sequence each time a truck finishes, using LiningCounter and
 * TruckCount kept on GameManager. TruckAnim covers markers up to 10 and Truck1Anim markers up to
 * 20. Each raises both counters, reveals the next Num and Circle pair (skipping ahead at two
 * points), and re-arms a connect circle with a DragConnect component. Once its range is passed,
 * each hides its last markers and truck and hands over to a GroundPrepairing method; Truck2Anim
 * does the same for marker 22 and CameraZ.
 */
using UnityEngine;

public class TruckAnimationControll : MonoBehaviour 
{


	// Use this for initialization
	void Start () 
	{
				
	}

	public void TruckAnim()
	{
        // LiningCounter picks which marker shows next; TruckCount is only raised and logged in
        // this class.
        GameManager.Instance.LiningCounter++;
        GameManager.Instance.TruckCount++;

        print("truck"+GameManager.Instance.TruckCount);
        print("Liners"+GameManager.Instance.LiningCounter);

        // Integer Random.Range excludes the upper bound, so these choose TaskP1 to 14, Front1 to 7
        // and Task1 to 11.
        GameObject.Find("TaskP" + Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();

        // Passing 10 ends this side: the tenth marker, its truck and the connect circle are
        // hidden, control moves to GroundPrepairing.OtherSideLines, and no DragConnect is added.
        if (GameManager.Instance.LiningCounter > 10)
        {
            GameObject.Find("Num10").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            GameObject.Find("Circle10").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            GameObject.Find("paint-truckCRV").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            GameObject.Find("CircleConnet").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

           GameObject.Find("GroundPrepairing").GetComponent<GroundPrepairing>().OtherSideLines();
        }
        else 
        {
            // Reaching 5 jumps the sequence: marker 4 is hidden, 5 and 6 are shown together and
            // the counter is set to 6, so the next call lands on 7.
            if (GameManager.Instance.LiningCounter == 5) 
            {
                GameObject.Find("Num4").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                GameObject.Find("Circle4").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

                GameObject.Find("Num5").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                GameObject.Find("Circle5").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

                GameObject.Find("Num6").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                GameObject.Find("Circle6").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

                GameManager.Instance.LiningCounter = 6;
            }

            // This check is separate from the one above, so after the jump to 6 it fails and the
            // else branch shows marker 6 again, though it is already visible.
            if (GameManager.Instance.LiningCounter == 9)
            {
                // Example: the counter goes from 8 to 9, markers 9 and 10 show, marker 8 and the
                // truck hide, and the counter is set to 10, so the next call exceeds 10.
                GameObject.Find("paint-truck").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

                GameObject.Find("Num8").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                GameObject.Find("Circle8").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

                GameObject.Find("Num9").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                GameObject.Find("Circle9").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

                GameObject.Find("Num10").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                GameObject.Find("Circle10").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

                GameManager.Instance.LiningCounter = 10;
            }
            else 
            {
                // For an ordinary step such as 6 to 7, only Num7 and Circle7 are shown; earlier
                // markers stay visible.
                GameObject.Find("Num" + GameManager.Instance.LiningCounter).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                GameObject.Find("Circle" + GameManager.Instance.LiningCounter).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
            }

            // The connect circle is shown again and given a DragConnect each time the sequence
            // continues.
            GameObject.Find("CircleConnet").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
            GameObject.Find("CircleConnet").AddComponent<DragConnect>();
        }
	}

    public void Truck1Anim()
    {

        // Mirrors TruckAnim on the second side, with the thresholds shifted by ten and no random
        // effects or sounds.
        GameManager.Instance.LiningCounter++;
        GameManager.Instance.TruckCount++;


        // Above 20, the twentieth markers, the truck and the second connect circle are hidden, and
        // GroundPrepairing.OtherSide2Lines takes over.
        if (GameManager.Instance.LiningCounter > 20)
        {
            GameObject.Find("Num20").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            GameObject.Find("Circle20").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            GameObject.Find("paint-truckCLV").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            GameObject.Find("Circle2Connet").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

            GameObject.Find("GroundPrepairing").GetComponent<GroundPrepairing>().OtherSide2Lines();
        }
        else 
        {
            // Reaching 15 hides marker 14, shows 15 and 16 and moves the counter to 16; as on the
            // first side, the separate check below then falls to the else branch and shows 16
            // again.
            if (GameManager.Instance.LiningCounter == 15) 
            {
                GameObject.Find("Num14").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                GameObject.Find("Circle14").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

                GameObject.Find("Num15").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                GameObject.Find("Circle15").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

                GameObject.Find("Num16").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                GameObject.Find("Circle16").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

                GameManager.Instance.LiningCounter = 16;
            }

            // Reaching 19 hides marker 18 and the truck, shows 19 and 20 and sets the counter to
            // 20, so the next call passes 20.
            if (GameManager.Instance.LiningCounter == 19) 
            {
                print("uuuuu");
                GameObject.Find("paint-truckR").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

                GameObject.Find("Num18").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                GameObject.Find("Circle18").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

                GameObject.Find("Num19").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                GameObject.Find("Circle19").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

                GameObject.Find("Num20").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                GameObject.Find("Circle20").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

                GameManager.Instance.LiningCounter = 20;
            }
            else 
            {
                GameObject.Find("Num" + GameManager.Instance.LiningCounter).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                GameObject.Find("Circle" + GameManager.Instance.LiningCounter).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
            }

            GameObject.Find("Circle2Connet").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
            GameObject.Find("Circle2Connet").AddComponent<DragConnect>();            
        }
    }

    /// <summary>
    /// Hides marker 22, its truck and the third connect circle, then calls
    /// GroundPrepairing.CameraZ; it changes no counters.
    /// </summary>
    void Truck2Anim() 
    {
        GameObject.Find("Num22").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        GameObject.Find("Circle22").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        GameObject.Find("paint-truckT").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        GameObject.Find("Circle3Connet").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

        GameObject.Find("GroundPrepairing").GetComponent<GroundPrepairing>().CameraZ();
    }
	
	// Update is called once per frame
	void Update () 
	{
        
	}
}
