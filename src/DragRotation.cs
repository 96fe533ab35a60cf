using UnityEngine;
using System;


/// <summary>
/// Drag rotates the object about the view axis; the first drag in a new orientation also shifts the
/// mixing layers' alpha by one step.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class DragRotation : MonoBehaviour{
	
	
	private Vector3 screenPoint;
	private Vector3 offset;
	private float baseAngle,angleOffset;
	int flag1=0;
	int flag2=0;
	Vector3 vpos,screenPos;
	int flagb=0;
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
	
	
	void OnMouseDown(){
		

		// convert the cars position into screenpace
		var screenpos   = Camera.main.WorldToScreenPoint(transform.position);

		// subtract the convert car position from the mouse position to
		// get the vector correctly representing the angle
		screenpos       = Input.mousePosition - screenpos;
		
		// Grab angle minus current facing, so the drag keeps the object's orientation relative to
		// where it was grabbed instead of snapping.
		baseAngle       = Mathf.Atan2(screenpos.y, screenpos.x) * Mathf.Rad2Deg;
		// this is to get a position based on where you grabbed it,
		// otherwise strange things happen because of the
		// offset is not taken into account
		baseAngle      -= Mathf.Atan2(transform.right.y , transform.right.x) * Mathf.Rad2Deg;

	if (ActionDownEvent != null)
		{
			ActionDownEvent();
		}
	}
	
	void OnMouseDrag(){
	
		// convert the cars position into screenpace
		var screenpos   = Camera.main.WorldToScreenPoint(transform.position);

		// subtract the convert car position from the mouse position to
		// get the vector correctly representing the angle
		screenpos       = Input.mousePosition - screenpos;

		// calcualate the angle
		var angle       = Mathf.Atan2(screenpos.y, screenpos.x) * Mathf.Rad2Deg - baseAngle;
		// flag1 records the orientation once; flag2 lets the alpha step run only once until that
		// orientation changes.
		if(flag1==0){
			vpos=transform.eulerAngles;
			flag1=1;
		}
		
		
		
		// After the first drag frame the rotation differs from vpos, which clears both flags and
		// allows the next alpha step.
		if(vpos!=transform.eulerAngles){
			flag1=0;
			flag2=0;
		}
		
		
		
		gameObject.transform.rotation=Quaternion.AngleAxis(angle, Vector3.forward);
		
		if(flag2==0){
			// Ingredients fade out and mixers fade in by 0.005 per step while flour is still
			// visible; from alpha 1 that takes about 200 steps.
			if(GameObject.Find("Flour1layer").GetComponent<SpriteRenderer>().color.a>0){
				GameObject.Find("Flour1layer").GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f,GameObject.Find("Flour1layer").GetComponent<SpriteRenderer>().color.a - 0.005f);
				GameObject.Find("Flour2layer").GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f,GameObject.Find("Flour2layer").GetComponent<SpriteRenderer>().color.a - 0.005f);
				
				GameObject.Find("Sugar1Layer").GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f,GameObject.Find("Sugar1Layer").GetComponent<SpriteRenderer>().color.a - 0.005f);
				GameObject.Find("Sugar2Layer").GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f,GameObject.Find("Sugar2Layer").GetComponent<SpriteRenderer>().color.a - 0.005f);
				
				GameObject.Find("Water").GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f,GameObject.Find("Water").GetComponent<SpriteRenderer>().color.a - 0.005f);
				GameObject.Find("Water2").GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f,GameObject.Find("Water2").GetComponent<SpriteRenderer>().color.a - 0.005f);
				
				GameObject.Find("Mixer1").GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f,GameObject.Find("Mixer1").GetComponent<SpriteRenderer>().color.a + 0.005f);
				GameObject.Find("Mixer2").GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f,GameObject.Find("Mixer2").GetComponent<SpriteRenderer>().color.a + 0.005f);
				
			}
			flag2=1;
		}
		if (ActionMoveEvent != null)
		{
			ActionMoveEvent();
		}
	}
	
	void OnMouseUp(){
	Cursor.visible = true;
	// The collider is reset to a fixed size on release, with zero depth.
	gameObject.GetComponent<BoxCollider>().size = new Vector3(2.25f, 2.15f , 0.0f);
	if(ActionUpEvent != null)
		{
			ActionUpEvent();
		}
	}
}
