/*
 * Makes the object's sprite blink forever by switching between a fully transparent and a fully
 * opaque white tint, each held for a random time between zero and one second.
 */
using UnityEngine;
using System.Collections;

public class BlinkEffect : MonoBehaviour 
{
	private float time;

	// Use this for initialization
	void Start () 
	{ 
	
		StartCoroutine (blinkEffect ());
	
	}
	// Update is called once per frame
	void Update () 
	{
		
	}

	IEnumerator blinkEffect()
	{
		gameObject.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);

		time = Random.Range(0f, 1f);
		
		yield return new WaitForSeconds (time);
		
		gameObject.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
		
		time = Random.Range(0f, 1f);
		
		yield return new WaitForSeconds (time);

		StartCoroutine (blinkEffect ());
	}
}
