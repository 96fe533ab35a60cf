using UnityEngine;
using System.Collections;

public class SlideEffect : MonoBehaviour {

	/// <summary>
	/// Shared by every instance and cleared while any slide is running.
	/// </summary>
	public static bool isSlideEffectDone = true;
	float angle,time,speed;
	string axis;
	public SlideEffect(float angle,float time,float speed, string axis)
	{
		this.angle = angle;
		this.time = time;
		this.axis = axis;
		this.speed = speed;
	}
	// Use this for initialization
	void Start () {
	
		
	}
	IEnumerator slideEffect(float angle, float time, float speed, string axis)
	{
		isSlideEffectDone = false;
		yield return new WaitForSeconds(0.5f);
		// RotateTo receives both time and speed.
		iTween.RotateTo(gameObject, iTween.Hash(axis, angle, "time", time, "speed", speed, "onComplete", "rotateDone", "onCompleteTarget", gameObject));
		yield return new WaitForSeconds(time);
		// A slow speed can outlast the time; rotateDone is sent to this component, so it stays
		// until the rotation is done.
		while (!isSlideEffectDone)
			yield return null;
		
		// Only the component is destroyed after the wait; the GameObject stays.
		Destroy (gameObject.GetComponent<SlideEffect> ());
	}
	public static void rotateDone()
	{
		isSlideEffectDone = true;
	}

	~SlideEffect()
	{
		angle = 0;
		speed = 0;
		time = 0;
		axis = null;
	}
	// Update is called once per frame
	void Update () {
	
	}
}
