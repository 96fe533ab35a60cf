/*
 * Runs a two-stage construction sequence, a tractor stage and then a roller stage, each played as
 * a chain of numbered animator states. TractorBtnFalse and RollerBtnFalse start a stage: they lock
 * that stage's button, run its animators, and play a random particle effect and two random sounds.
 * ChangeAnimation and ChangeRollerAnimation raise a per-stage counter and play the next numbered
 * state. After the fifth step they play the button's final animation and call ConstructionSite
 * (RollerM after the tractor, PipesM after the roller). Every object is looked up by name on each
 * call, so all these names must exist in the scene.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class AnimationControl : MonoBehaviour
{
    /// <summary>
    /// Step of the tractor chain that is running. ChangeAnimation raises it before picking the next
    /// state, so it counts 1 to 6.
    /// </summary>
    public int AnimationCounter = 1;
    public int AnimationRCounter = 1;
    
    void Start()
    {
        // Resets both chains to step 1 when the object starts, overriding any value set in the
        // inspector.
        AnimationCounter = 1;
        AnimationRCounter = 1;
    }
    /// <summary>
    /// Stops the dust particles, gives input back to the tractor button and freezes the tractor and
    /// tyre animators until TractorBtnFalse turns them on again.
    /// </summary>
    public void TractorStop()
    {
        GameObject.Find("BrownDust").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("SmokeDust").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("MudDust").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("TractorBtn").GetComponent<Button>().enabled = true;
        GameObject.Find("TractorBtn").GetComponent<EventTrigger>().enabled = true;
        GameObject.Find("TractorsAnim").GetComponent<Animator>().enabled = false;

        // Covers Tyre1 and Tyre2. The bound must match the tyre objects in the scene, or Find
        // returns null and GetComponent throws.
        for (int i = 1; i <= 2; i++)
        {
            GameObject.Find("Tyre" + i).GetComponent<Animator>().enabled = false;
        }


    }

    public void TractorBtnFalse()
    {
        GameObject.Find("BrownDust").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("SmokeDust").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("MudDust").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("TractorBtn").GetComponent<Button>().enabled = false;
        GameObject.Find("TractorBtn").GetComponent<EventTrigger>().enabled = false;
        GameObject.Find("TractorsAnim").GetComponent<Animator>().enabled = true;
        for (int i = 1; i <= 2; i++)
        {
            GameObject.Find("Tyre" + i).GetComponent<Animator>().enabled = true;
        }
        GameObject.Find("TractorBtn").GetComponent<Animator>().Play("TractorBtnAnim2");
        GameObject.Find("TractorBtn").GetComponent<Animator>().enabled = true;
        // Random.Range with ints excludes the upper bound, so this picks TaskP1 to TaskP14. The
        // lines below pick Front1 to Front7 and Task1 to Task11.
        GameObject.Find("TaskP" + Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();

    }
    
    public void ChangeAnimation()
    {
        print("AnimationCompoleted!");
        GameObject.Find("TractorsAnim").GetComponent<Animator>().enabled = true;
        print(AnimationCounter);
        AnimationCounter++;
        // Example: the counter starts at 1, so calls raise it to 2 through 5 and play TractorAnim2
        // to TractorAnim5. The fifth call makes it 6 and ends the stage, so TractorAnim1 is never
        // played from here.
        if (AnimationCounter > 5)
        {
            GameObject.Find("TractorsAnim").GetComponent<Animator>().enabled = true;
            GameObject.Find("TractorBtn").GetComponent<Animator>().Play("TractorBtnAnim3");
            GameObject.Find("Tractor").GetComponent<AudioSource>().Stop();
            GameObject.Find("ConstructionSite").GetComponent<ConstructionSite>().RollerM();
            
        }
        else
        {
            GameObject.Find("TractorsAnim").GetComponent<Animator>().Play("TractorAnim" + AnimationCounter);
        }
    }

   
    /// <summary>
    /// Roller version of TractorStop. It has no particles to stop.
    /// </summary>
    public void RollerStop()
    {
       
        GameObject.Find("RollerBtn").GetComponent<Button>().enabled = true;
        GameObject.Find("RollerBtn").GetComponent<EventTrigger>().enabled = true;
        GameObject.Find("RollerAnim").GetComponent<Animator>().enabled = false;

    }
    
    public void RollerBtnFalse()
    {
 
        GameObject.Find("RollerBtn").GetComponent<Animator>().Play("RollerBtnAnim2");
        GameObject.Find("RollerBtn").GetComponent<Animator>().enabled = true;
        GameObject.Find("RollerBtn").GetComponent<Button>().enabled = false;
        GameObject.Find("RollerBtn").GetComponent<EventTrigger>().enabled = false;
        GameObject.Find("RollerAnim").GetComponent<Animator>().enabled = true;
        GameObject.Find("TaskP" + Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();
    }
    
    public void ChangeRollerAnimation()
    {
        GameObject.Find("RollerAnim").GetComponent<Animator>().enabled = true;
        print(AnimationRCounter);
        AnimationRCounter++;
        // Same five-step rule as the tractor: RollerAnim2 to RollerAnim5 play, then the sixth
        // value moves on to the pipes stage.
        if (AnimationRCounter > 5)
        {
            print("Next Button");
            GameObject.Find("RollerBtn").GetComponent<Animator>().Play("RollerBtnAnim3");
            GameObject.Find("RollerBtn").GetComponent<Animator>().enabled = true;
            GameObject.Find("ConstructionSite").GetComponent<ConstructionSite>().PipesM();
        }
        else
        {
            GameObject.Find("RollerAnim").GetComponent<Animator>().Play("RollerAnim" + AnimationRCounter);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
