/*
 * Blinks the sprite: after 0.2 s it is made opaque, after another 0.2 s transparent, then the
 * coroutine starts itself again so the cycle repeats.
 */
using UnityEngine;
using System.Collections;

public class ReadyEffect : MonoBehaviour {

	GameObject red;
	// Use this for initialization
	void Start () {
		StartCoroutine(readyEff());
	}
	
	IEnumerator readyEff()
	{
		yield return new WaitForSeconds(0.2f);
		gameObject.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1.0f);
		yield return new WaitForSeconds(0.2f);
		gameObject.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0.0f);
		StartCoroutine(readyEff());
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	
}
