using UnityEngine;

public class Rotation : MonoBehaviour {
	

	// Use this for initialization
	void Start () {
		// A 5 degree tilt, then a single long linear spin toward z -15000 with no loop.
		gameObject.transform.Rotate(new Vector3 (0,0,5f));
		iTween.RotateTo(gameObject, iTween.Hash("z", -15000f, "speed",20f, "easeType", iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	
}
