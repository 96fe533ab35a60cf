/*
 * Lets the player fit the ground pieces one at a time: GameManager.Instance.ObjectCounter names
 * the one ObjectSet piece that reacts and the Object outline it must reach. Grabbing it stops its
 * wobble and shows the outline at half alpha. Once its position is inside the outline's bounds,
 * the piece hides, the outline shows fully, a random reward plays and GroundFix.NextObject takes
 * over. Releasing short of the outline undoes the grab.
 */
using UnityEngine;

/// <summary>
/// Drag for the ground-fix level: each ObjectSet1 to ObjectSet7 is dragged onto the Object outline
/// that GroundFix.Start hid. Works like Drag, so the scene names must match the strings exactly.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class DragFix : MonoBehaviour
{
    private Vector3 offset;
    public int Sort;
    public Vector3 Pos;

    void Start()
    {
        Sort = GetComponent<SpriteRenderer>().sortingOrder;
        Pos = transform.localPosition;
    }

    void OnMouseDown()
    {
        // The offset keeps the grab point under the pointer instead of snapping the piece's
        // position to it.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));

        if (gameObject.transform.name == "ObjectSet" + GameManager.Instance.ObjectCounter)
        {
            Destroy(gameObject.GetComponent<ButtonEffect>());
            iTween.Stop(gameObject);
            gameObject.transform.localRotation = Quaternion.Euler(0, 0, 0);
            GameObject.Find("Object" + GameManager.Instance.ObjectCounter).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, .5f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
        }
    }

    void OnMouseDrag()
    {
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0)) + offset;
        gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0);

        // Any piece with this script follows the pointer, but only the current one can fit.
        if (gameObject.transform.name == "ObjectSet" + GameManager.Instance.ObjectCounter)
        {
            if (GameObject.Find("Object" + GameManager.Instance.ObjectCounter).GetComponent<SpriteRenderer>().bounds.Contains(gameObject.transform.position))
            {
                // Without the script and the collider, the fitted piece can no longer be grabbed.
                Destroy(gameObject.GetComponent<DragFix>());
                Destroy(gameObject.GetComponent<BoxCollider>());

                gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                GameObject.Find("Object" + GameManager.Instance.ObjectCounter).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

                // Integer Range excludes its upper bound: one of TaskP1 to TaskP14, Front1 to
                // Front7 and Task1 to Task11.
                GameObject.Find("TaskP" + UnityEngine.Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
                GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();

                // NextObject raises ObjectCounter, so it is called last.
                GameObject.Find("GroundFix").GetComponent<GroundFix>().NextObject();
            }
        }
    }

    void OnMouseUp()
    {
        // A fitted piece has lost this script and its collider, so only a drop short of the
        // outline ends up here.
        if (gameObject.transform.name == "ObjectSet" + GameManager.Instance.ObjectCounter)
        {
            gameObject.AddComponent<ButtonEffect>();
            GameObject.Find("Object" + GameManager.Instance.ObjectCounter).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            gameObject.transform.localPosition = Pos;
        }
    }
}
