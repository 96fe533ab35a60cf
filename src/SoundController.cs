using UnityEngine;

public class SoundController : MonoBehaviour {
	
	/// <summary>
	/// A lazy static instance created with new rather than attached to a GameObject.
	/// </summary>
	static SoundController inst;
	public static SoundController Inst{
		get{
			// A component made with new equals null in Unity, so the reference itself is tested.
			if(ReferenceEquals(inst, null)){
				inst = new SoundController ();
			}
			return inst;
		}
	}
	private SoundController()
	{
		
	}
	public void SoundPlaying(string SName)
	{
		// Each sound is found by GameObject name; that object must exist and carry an AudioSource.
		if(!GameObject.Find(SName).GetComponent<AudioSource>().isPlaying)
			GameObject.Find(SName).GetComponent<AudioSource>().Play();
	}
	
	public void SoundStop(string SName)
	{
		if(GameObject.Find(SName).GetComponent<AudioSource>().isPlaying)
			GameObject.Find(SName).GetComponent<AudioSource>().Stop();
	}
}
