/*
 * Holds the PlayerPrefs key names used to record unlocked levels.
 */
using UnityEngine;

public class AppConstants : MonoBehaviour 
{

	public const string Level2  = "Level2";
	public const string Level3  = "Level3";
	public const string Level4  = "Level4";
}
