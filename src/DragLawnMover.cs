using UnityEngine;

/// <summary>
/// Drag for the mowing level: the current Lawnmover runs along its strip only. x follows the
/// pointer, y stays, and once x passes 6 the strip counts as cut.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class DragLawnMover : MonoBehaviour
{
    private Vector3 offset;
    /// <summary>
    /// Pos holds the world position the mower was driven in to; it is never dragged left of it.
    /// </summary>
    public Vector3 Pos;

    void Start()
    {
        Pos = transform.position;
    }

    void OnMouseDown()
    {
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));
    }

    /// <summary>
    /// There is no OnMouseUp: a mower released short of 6 stays where it is.
    /// </summary>
    void OnMouseDrag()
    {
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0)) + offset;

        if (gameObject.transform.name == "Lawnmover" + GameManager.Instance.MoverCount)
        {
            if (curPosition.x < Pos.x)
            {
                curPosition.x = Pos.x;
            }
            gameObject.transform.position = new Vector3(curPosition.x, gameObject.transform.position.y, 0);

            if (gameObject.transform.position.x > 6)
            {
                Destroy(gameObject.GetComponent<DragLawnMover>());
                Destroy(gameObject.GetComponent<BoxCollider>());

                // MoverBM plays the reward and sends the mower off the screen.
                GameObject.Find("GrassCutting").GetComponent<GrassCutting>().MoverBM();
            }
        }
    }
}
