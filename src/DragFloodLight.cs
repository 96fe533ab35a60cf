/*
 * Handles every drag of the floodlight level, keyed by two GameManager counters: FloodRodsCounter
 * picks the rod set that may be fitted and the LightRod it fits, and LightCounter picks the box
 * light and its Light slot. Progress is handed to FloodLights: a fitted rod set calls
 * WeldingBtnAL, the welding tool dropped on the rod calls WeldingWork, the hammer calls HammerWork
 * and a fitted light calls NextLight. Each fit removes this script and the collider, so a piece or
 * tool is used once; one let go short of its target goes back in OnMouseUp.
 */
using UnityEngine;

/// <summary>
/// Drag for the floodlight level: the rod sets, the welder and hammer, the box lights and the six
/// wire ends. Works like Drag, branching on the GameObject's name, so scene names must match the
/// strings exactly.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class DragFloodLight : MonoBehaviour
{
    private Vector3 offset;
    public int Sort;
    public Vector3 Pos;

    /// <summary>
    /// Order and local position are recorded once at Start, as the values each return in OnMouseUp
    /// puts back.
    /// </summary>
    void Start()
    {
        Sort = GetComponent<SpriteRenderer>().sortingOrder;
        Pos = transform.localPosition;
    }

    void OnMouseDown()
    {
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));

        // Only the current rod set reacts: its wobble stops and its LightRod shows at half alpha
        // as a guide.
        if (gameObject.transform.name == "LightRodSet" + GameManager.Instance.FloodRodsCounter)
        {
            Destroy(gameObject.GetComponent<ButtonEffect>());
            iTween.Stop(gameObject);
            gameObject.transform.localRotation = Quaternion.Euler(0, 0, 0);
            GameObject.Find("LightRod" + GameManager.Instance.FloodRodsCounter).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, .5f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
        }
        // The tools have no wobble and their target, the fitted rod, is already shown.
        if (gameObject.transform.name == "welding" || gameObject.transform.name == "hammer")
        {
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
        }
        // Lights follow the same pattern with LightCounter: when it is 3, BoxLight3 reacts and
        // Light3 is the guide.
        if (gameObject.transform.name == "BoxLight" + GameManager.Instance.LightCounter)
        {
            Destroy(gameObject.GetComponent<ButtonEffect>());
            iTween.Stop(gameObject);
            gameObject.transform.localRotation = Quaternion.Euler(0, 0, 0);
            GameObject.Find("Light" + GameManager.Instance.LightCounter).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, .5f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
        }
    }

    /// <summary>
    /// The wire ends only follow the pointer here. Their join is CollisionScript's, which removes
    /// this component and both colliders when two ends of one colour touch.
    /// </summary>
    void OnMouseDrag()
    {
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0)) + offset;
        // Anything with this script follows the pointer, wire ends included; the branches below
        // only test for a fit.
        gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0);

        if (gameObject.transform.name == "LightRodSet" + GameManager.Instance.FloodRodsCounter)
        {
            // The piece's position, not its whole sprite, must lie within the target sprite's
            // bounds.
            if (GameObject.Find("LightRod" + GameManager.Instance.FloodRodsCounter).GetComponent<SpriteRenderer>().bounds.Contains(gameObject.transform.position))
            {
                Destroy(gameObject.GetComponent<DragFloodLight>());
                Destroy(gameObject.GetComponent<BoxCollider>());

                gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                GameObject.Find("LightRod" + GameManager.Instance.FloodRodsCounter).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                // The Arrow hint is hidden once the step is done.
                GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

                // Integer Range excludes its upper bound: one of TaskP1 to TaskP14, Front1 to
                // Front7 and Task1 to Task11.
                GameObject.Find("TaskP" + UnityEngine.Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
                GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();

                // FloodRodsCounter is never changed in this file; the welding and hammer fits
                // below are tested against the LightRod it names.
                GameObject.Find("FloodLights").GetComponent<FloodLights>().WeldingBtnAL();
            }
        }

        // No reward for the tools: WeldingBM and HammerBM play it once the work is done.
        if (gameObject.transform.name == "welding")
        {
            // The tool fits when its position lies on that LightRod; unlike the pieces, its sprite
            // stays visible.
            if (GameObject.Find("LightRod" + GameManager.Instance.FloodRodsCounter).GetComponent<SpriteRenderer>().bounds.Contains(gameObject.transform.position))
            {
                Destroy(gameObject.GetComponent<DragFloodLight>());
                Destroy(gameObject.GetComponent<BoxCollider>());

                GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                GameObject.Find("FloodLights").GetComponent<FloodLights>().WeldingWork();
            }
        }
        if (gameObject.transform.name == "hammer")
        {
            if (GameObject.Find("LightRod" + GameManager.Instance.FloodRodsCounter).GetComponent<SpriteRenderer>().bounds.Contains(gameObject.transform.position))
            {
                Destroy(gameObject.GetComponent<DragFloodLight>());
                Destroy(gameObject.GetComponent<BoxCollider>());

                GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                GameObject.Find("FloodLights").GetComponent<FloodLights>().HammerWork();
            }
        }

        if (gameObject.transform.name == "BoxLight" + GameManager.Instance.LightCounter)
        {
            // The same fit test as the rod sets, against the Light slot for LightCounter.
            if (GameObject.Find("Light" + GameManager.Instance.LightCounter).GetComponent<SpriteRenderer>().bounds.Contains(gameObject.transform.position))
            {
                Destroy(gameObject.GetComponent<DragFloodLight>());
                Destroy(gameObject.GetComponent<BoxCollider>());

                gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                GameObject.Find("Light" + GameManager.Instance.LightCounter).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

                GameObject.Find("TaskP" + UnityEngine.Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
                GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();

                // NextLight raises LightCounter, so it is called last.
                GameObject.Find("FloodLights").GetComponent<FloodLights>().NextLight();
            }
        }
    }

    void OnMouseUp()
    {
        // A rod set or light let go short of its target gets its wobble back, hides the guide and
        // returns to its recorded place and order.
        if (gameObject.transform.name == "LightRodSet" + GameManager.Instance.FloodRodsCounter)
        {
            gameObject.AddComponent<ButtonEffect>();
            GameObject.Find("LightRod" + GameManager.Instance.FloodRodsCounter).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            gameObject.transform.localPosition = Pos;
        }
        // Tools have no guide or wobble to restore, only their place and order.
        if (gameObject.transform.name == "welding" || gameObject.transform.name == "hammer")
        {
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            gameObject.transform.localPosition = Pos;
        }
        if (gameObject.transform.name == "BoxLight" + GameManager.Instance.LightCounter)
        {
            gameObject.AddComponent<ButtonEffect>();
            GameObject.Find("Light" + GameManager.Instance.LightCounter).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            gameObject.transform.localPosition = Pos;
        }
        // A wire end released apart from its partner goes back to its socket.
        if (gameObject.transform.name == "RedConnect1" || gameObject.transform.name == "RedConnect2"
            || gameObject.transform.name == "PurpleConnect1" || gameObject.transform.name == "PurpleConnect2"
            || gameObject.transform.name == "YellowConnect1" || gameObject.transform.name == "YellowConnect2")
        {
            gameObject.transform.localPosition = Pos;
        }
    }
}
