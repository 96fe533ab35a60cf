/*
 * Starts an endless ping-pong move 0.2 units right of the start and back, half a second each way,
 * with z set to 0.
 */
using UnityEngine;

public class LeftArrowEffect : MonoBehaviour {
	
	
	void Start () {
		
		iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(gameObject.transform.position.x + 0.2f, gameObject.transform.position.y, 0.0f), //change to whichever value you want
		    "easeType", iTween.EaseType.easeOutSine, "time", 0.5f , "loopType", iTween.LoopType.pingPong));
			

	}

	void Update () {
	
	}
}
