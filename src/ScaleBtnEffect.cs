/*
 * Pulses the object by scaling x and y to 1.1 and back, 0.5 s each way, with an elastic ease,
 * looping.
 */
using UnityEngine;

public class ScaleBtnEffect : MonoBehaviour {
	// Use this for initialization
	void Start () {
		iTween.ScaleTo(gameObject, iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f,"easetype",iTween.EaseType.easeOutElastic,"loopType",iTween.LoopType.pingPong));
	
		
	}
}
