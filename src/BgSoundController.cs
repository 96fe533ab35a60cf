/*
 * Keeps a single BgSoundController alive across scene loads: the first one to wake persists, and
 * any later duplicate destroys its own GameObject.
 */
using UnityEngine;

public class BgSoundController : MonoBehaviour 
{
	
	void Awake() 
	{
		
        if (instance != null && instance != this)
        {
            Destroy(this.gameObject);
        }
        else
        {
			instance = this;
			DontDestroyOnLoad (this.gameObject);
		}
	}
	
	private static BgSoundController instance = null;
	public static BgSoundController Instance 
	{
		get 
		{
			return instance;
		}
	}
}
