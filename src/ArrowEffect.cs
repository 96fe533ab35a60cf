using UnityEngine;

public class ArrowEffect : MonoBehaviour 
{
	
	// Use this for initialization
	void Start () 
	{

        // Ping-pongs the x scale between its current value and 0.98 forever, giving a slight
        // pulse.
        iTween.ScaleTo(gameObject, iTween.Hash(
           "x", 0.98, "loopType", iTween.LoopType.pingPong,
           "speed", 0.1f, "easeType", iTween.EaseType.linear
           ));

	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
