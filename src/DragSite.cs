using UnityEngine;

/// <summary>
/// Drag for the construction level: the parts PotS1 to PotS6 and the tightner. Works like Drag,
/// branching on the GameObject's name, so scene names must match the strings exactly.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class DragSite : MonoBehaviour
{
    private Vector3 offset;
    /// <summary>
    /// Sort holds the sorting order restored on release.
    /// </summary>
    public int Sort;
    /// <summary>
    /// Pos holds the start position that wrong drops snap back to.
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

        // The current part stops its wobble and drags upright; its Pot outline is the half-alpha
        // hint.
        if (gameObject.transform.name == "PotS" + GameManager.Instance.PotCount)
        {
            Destroy(gameObject.GetComponent<ButtonEffect>());
            iTween.Stop(gameObject);
            gameObject.transform.localRotation = Quaternion.Euler(0, 0, 0);
            GameObject.Find("Pot" + GameManager.Instance.PotCount).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, .5f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
        }
        // The tightner has no wobble and its target, the fitted part, is already shown.
        if (gameObject.transform.name == "tightner")
        {
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
        }
    }

    void OnMouseDrag()
    {
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0)) + offset;
        gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0);

        if (gameObject.transform.name == "PotS" + GameManager.Instance.PotCount)
        {
            if (GameObject.Find("Pot" + GameManager.Instance.PotCount).GetComponent<SpriteRenderer>().bounds.Contains(gameObject.transform.position))
            {
                Destroy(gameObject.GetComponent<DragSite>());
                Destroy(gameObject.GetComponent<BoxCollider>());

                gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                GameObject.Find("Pot" + GameManager.Instance.PotCount).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

                GameObject.Find("TaskP" + UnityEngine.Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
                GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();

                // WranchM brings in the tightner for this part.
                GameObject.Find("ConstructionSite").GetComponent<ConstructionSite>().WranchM();
            }
        }

        if (gameObject.transform.name == "tightner")
        {
            if (GameObject.Find("Pot" + GameManager.Instance.PotCount).GetComponent<SpriteRenderer>().bounds.Contains(gameObject.transform.position))
            {
                Destroy(gameObject.GetComponent<DragSite>());
                Destroy(gameObject.GetComponent<BoxCollider>());

                GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

                // Parented so the swings in WranchW turn it on the part; Wranch3W unparents it.
                // No reward here, WrachB plays it when the wrench is done.
                gameObject.transform.parent = GameObject.Find("Pot" + GameManager.Instance.PotCount).transform;
                GameObject.Find("ConstructionSite").GetComponent<ConstructionSite>().WranchW();
            }
        }
    }

    void OnMouseUp()
    {
        if (gameObject.transform.name == "PotS" + GameManager.Instance.PotCount)
        {
            gameObject.AddComponent<ButtonEffect>();
            GameObject.Find("Pot" + GameManager.Instance.PotCount).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            gameObject.transform.localPosition = Pos;
        }
        if (gameObject.transform.name == "tightner")
        {
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            gameObject.transform.localPosition = Pos;
        }
    }
}
