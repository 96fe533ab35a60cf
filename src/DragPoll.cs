/*
 * Fits the pool nets in order: GameManager.Instance.NetCount names the one NetS piece that reacts
 * and the Net outline it must reach. Grabbing it stops its wobble and shows the outline at half
 * alpha. Once its position is inside the outline's bounds, the piece hides, the outline shows
 * fully, a random reward plays and PoolRepair.NextNetD takes over. A release short of the outline
 * undoes the grab.
 */
using UnityEngine;

/// <summary>
/// Drag for the pool level: each net NetS1 to NetS4 is dragged onto its Net outline. Works like
/// Drag, so the scene names must match the strings exactly.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class DragPoll : MonoBehaviour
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
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));

        if (gameObject.transform.name == "NetS" + GameManager.Instance.NetCount)
        {
            Destroy(gameObject.GetComponent<ButtonEffect>());
            iTween.Stop(gameObject);
            gameObject.transform.localRotation = Quaternion.Euler(0, 0, 0);
            GameObject.Find("Net" + GameManager.Instance.NetCount).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, .5f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
        }
    }

    void OnMouseDrag()
    {
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0)) + offset;
        gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0);

        // Any net follows the pointer, but only the current one can fit or is put back on release.
        if (gameObject.transform.name == "NetS" + GameManager.Instance.NetCount)
        {
            if (GameObject.Find("Net" + GameManager.Instance.NetCount).GetComponent<SpriteRenderer>().bounds.Contains(gameObject.transform.position))
            {
                // Without the script and the collider, the fitted net can no longer be grabbed.
                Destroy(gameObject.GetComponent<DragPoll>());
                Destroy(gameObject.GetComponent<BoxCollider>());

                gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                GameObject.Find("Net" + GameManager.Instance.NetCount).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

                // Integer Range excludes its upper bound: one of TaskP1 to TaskP14, Front1 to
                // Front7 and Task1 to Task11.
                GameObject.Find("TaskP" + UnityEngine.Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
                GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();

                // NextNetD raises NetCount, so it is called last.
                GameObject.Find("PoolRepair").GetComponent<PoolRepair>().NextNetD();
            }
        }
    }

    void OnMouseUp()
    {
        // When NetCount is 2, only NetS2 is restored and Net2 is hidden again.
        if (gameObject.transform.name == "NetS" + GameManager.Instance.NetCount)
        {
            gameObject.AddComponent<ButtonEffect>();
            GameObject.Find("Net" + GameManager.Instance.NetCount).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            gameObject.transform.localPosition = Pos;
        }
    }
}
