using UnityEngine;

/// <summary>
/// Falling water for Water1 to Water4. GrassWater adds it when the can is tipped and destroys it
/// four seconds later. The flicker runs in Update, not in a coroutine, so nothing of it runs on
/// once the component is destroyed.
/// </summary>
public class WaterEffect : MonoBehaviour
{
    void Update()
    {
        gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, Random.Range(0.5f, 1f));
    }
}
