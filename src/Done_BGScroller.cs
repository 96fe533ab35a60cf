/*
 * Slides the object left from its start, wrapping every tileSizeZ units.
 */
using UnityEngine;

public class Done_BGScroller : MonoBehaviour
{
		public float scrollSpeed;
		public float tileSizeZ;
		
		private Vector3 startPosition;
		
		void Start ()
		{
				startPosition = transform.position;
		}
		
		void Update ()
		{
				// For example, with scrollSpeed 2, tileSizeZ 10 and time 6, Repeat(12, 10) gives
				// 2.
				float newPosition = Mathf.Repeat (Time.time * scrollSpeed, tileSizeZ);
				transform.position = startPosition + Vector3.left * newPosition;
		}
}
