using UnityEngine;

/// <summary>
/// Drag for the line-marking level: the connector (CircleConnet, Circle2Connet or Circle3Connet)
/// is pulled from the current dot to the next. A fresh DragConnect is added by
/// TruckAnimationControll for every step, so Start always sees the connector on its current dot.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class DragConnect : MonoBehaviour
{
    private Vector3 offset;
    /// <summary>
    /// Sort holds the sorting order restored on release.
    /// </summary>
    public int Sort;
    /// <summary>
    /// Pos holds the dot the drag began on, where a short drop snaps back to.
    /// </summary>
    public Vector3 Pos;

    void Start()
    {
        Sort = GetComponent<SpriteRenderer>().sortingOrder;
        Pos = transform.localPosition;
    }

    void OnMouseDown()
    {
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));
        // The dots are already shown, so only the connector is lifted.
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
    }

    /// <summary>
    /// Only this component goes on lock: the collider stays for the next DragConnect. The reward
    /// plays in TruckAnimationControll once the truck has painted the line.
    /// </summary>
    void OnMouseDrag()
    {
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0)) + offset;
        gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0);

        if (gameObject.transform.name == "CircleConnet")
        {
            if (GameObject.Find("Circle" + GameManager.Instance.LiningCounter).GetComponent<SpriteRenderer>().bounds.Contains(gameObject.transform.position))
            {
                Destroy(gameObject.GetComponent<DragConnect>());
                gameObject.transform.position = GameObject.Find("Circle" + GameManager.Instance.LiningCounter).transform.position;
                gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
                GameObject.Find("GroundPrepairing").GetComponent<GroundPrepairing>().TrucLineAnims();
            }
        }
        if (gameObject.transform.name == "Circle2Connet")
        {
            if (GameObject.Find("Circle" + GameManager.Instance.LiningCounter).GetComponent<SpriteRenderer>().bounds.Contains(gameObject.transform.position))
            {
                Destroy(gameObject.GetComponent<DragConnect>());
                gameObject.transform.position = GameObject.Find("Circle" + GameManager.Instance.LiningCounter).transform.position;
                gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
                GameObject.Find("GroundPrepairing").GetComponent<GroundPrepairing>().TrucLine2Anims();
            }
        }
        // The last pass has a single line, from dot 21 to dot 22.
        if (gameObject.transform.name == "Circle3Connet")
        {
            if (GameObject.Find("Circle22").GetComponent<SpriteRenderer>().bounds.Contains(gameObject.transform.position))
            {
                Destroy(gameObject.GetComponent<DragConnect>());
                gameObject.transform.position = GameObject.Find("Circle22").transform.position;
                gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
                GameObject.Find("GroundPrepairing").GetComponent<GroundPrepairing>().TrucLine3Anims();
            }
        }
    }

    void OnMouseUp()
    {
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
        gameObject.transform.localPosition = Pos;
    }
}
