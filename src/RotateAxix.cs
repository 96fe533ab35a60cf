using UnityEngine;

/// <summary>
/// The same grab-relative drag rotation as DragRotation, without events or alpha changes.
/// </summary>
public class RotateAxix : MonoBehaviour
{
	private float baseAngle;
	

	void OnMouseDown()//if mouse is over the object (you can ignore this if yount use the gui).
	{
		
		Debug.Log ("123");
		// convert the cars position into screenpace
		var screenpos   = Camera.main.WorldToScreenPoint(transform.position);

		// subtract the convert car position from the mouse position to
		// get the vector correctly representing the angle
		screenpos       = Input.mousePosition - screenpos;
		
		// Pointer angle from the object's screen position, with the current facing subtracted.
		baseAngle       = Mathf.Atan2(screenpos.y, screenpos.x) * Mathf.Rad2Deg;
		// this is to get a position based on where you grabbed it,
		// otherwise strange things happen because of the
		// offset is not taken into account
		baseAngle      -= Mathf.Atan2(transform.right.y , transform.right.x) * Mathf.Rad2Deg;


	}
	
	/// <summary>
	/// Applying angle minus baseAngle keeps the grabbed point under the pointer while the object
	/// turns about z.
	/// </summary>
	void OnMouseDrag()//if mouse is over the object (you can ignore this if yount use the gui).
	{
		
		// convert the cars position into screenpace
		var screenpos   = Camera.main.WorldToScreenPoint(transform.position);

		// subtract the convert car position from the mouse position to
		// get the vector correctly representing the angle
		screenpos       = Input.mousePosition - screenpos;

		// calcualate the angle
		var angle       = Mathf.Atan2(screenpos.y, screenpos.x) * Mathf.Rad2Deg - baseAngle;
		// and set it to the cars :)
		transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
	
	}	
	// Update is called once per frame
	void Update () {
	
	}
}
