using UnityEngine;

public class LoopRotate : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Rotating by zero has no effect.
		gameObject.transform.Rotate(new Vector3 (0,0,0));
		// It loops a rotation toward z -1080, three full turns, at 45 speed.
		iTween.RotateTo(gameObject, iTween.Hash("z", -1080f, "loopType",  iTween.LoopType.loop, "speed", 45f, "easeType", iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	

}
