/*
 * When two colliding objects share the tag Red, Purple or Yellow, this marks that colour's wire
 * flag on the game manager as connected. It then strips both objects of their DragFloodLight and
 * BoxCollider components, stops that colour's particle effects and the spark sound, and fades
 * sprites. Each colour branch repeats the same sequence with its own object names and flag. Every
 * object is looked up by name at the moment of contact, so a name missing from the scene makes the
 * call fail with a null reference.
 */
using UnityEngine;

public class CollisionScript : MonoBehaviour
{
		private iTweens ITween = new iTweens();
		// Use this for initialization
		void Start ()
		{
	
		}

		/// <summary>
		/// Only equal tags on both objects match a branch, so Red meeting Purple, or any untagged
		/// contact, does nothing.
		/// </summary>
		void OnTriggerEnter (Collider other)
		{
				if (this.gameObject.tag == "Red" && other.tag == "Red") {
					// White with zero alpha makes the Circle sprite invisible while keeping its
					// colour channels at full.
					GameObject.Find("Circle").GetComponent<SpriteRenderer>().color=new Color(1.0f, 1.0f, 1.0f, 0.0f);
					// Destroy takes effect at the end of the frame. Removing the box colliders
					// from both objects ends these trigger contacts between them in later frames.
					Destroy(this.gameObject.GetComponent<DragFloodLight>());
					Destroy(this.gameObject.GetComponent<BoxCollider>());
					Destroy(other.gameObject.GetComponent<DragFloodLight>());
					Destroy(other.gameObject.GetComponent<BoxCollider>());
					// This is the only line that records the red pair as connected. Wire2 and
					// Wire3 play the same role in the purple and yellow branches.
					GameManager.Instance.Wire1=true;
						//red-1
						GameObject.Find ("RFlare1").GetComponent<ParticleSystem> ().Stop ();
						GameObject.Find ("RSmoke1").GetComponent<ParticleSystem> ().Stop ();
						GameObject.Find ("RSparks1").GetComponent<ParticleSystem> ().Stop ();
						// The same SparkS audio source is stopped by whichever colour connects.
						GameObject.Find ("SparkS").GetComponent<AudioSource> ().Stop ();
						//red-2
						GameObject.Find ("RFlare2").GetComponent<ParticleSystem> ().Stop ();
						GameObject.Find ("RSmoke2").GetComponent<ParticleSystem> ().Stop ();
						GameObject.Find ("RSparks2").GetComponent<ParticleSystem> ().Stop ();
						
						// Each fade runs linearly over 0.5 seconds. The two end sprites go to
						// alpha 0 while the matching "-c" sprite rises to alpha 1, so together
						// they swap which sprites are shown.
						iTween.FadeTo( GameObject.Find("red-1"), iTween.Hash("alpha", 0F,"time", 0.5f,"easetype", iTween.EaseType.linear) );
						iTween.FadeTo( GameObject.Find("red-2"), iTween.Hash("alpha", 0F,"time", 0.5f,"easetype", iTween.EaseType.linear) );
						iTween.FadeTo( GameObject.Find("red-c"), iTween.Hash("alpha", 1.0F,"time", 0.5f,"easetype", iTween.EaseType.linear) );

				}
				if(this.gameObject.tag=="Purple"&&other.tag=="Purple"){
					GameObject.Find("Circle").GetComponent<SpriteRenderer>().color=new Color(1.0f, 1.0f, 1.0f, 0.0f);
					Destroy(this.gameObject.GetComponent<DragFloodLight>());
					Destroy(this.gameObject.GetComponent<BoxCollider>());
					Destroy(other.gameObject.GetComponent<DragFloodLight>());
					Destroy(other.gameObject.GetComponent<BoxCollider>());
					GameManager.Instance.Wire2=true;
						GameObject.Find ("SparkS").GetComponent<AudioSource> ().Stop ();
						//purple-1
						GameObject.Find ("PFlare1").GetComponent<ParticleSystem> ().Stop ();
						GameObject.Find ("PSmoke1").GetComponent<ParticleSystem> ().Stop ();
						GameObject.Find ("PSparks1").GetComponent<ParticleSystem> ().Stop ();
						//purple-2
						GameObject.Find ("PFlare2").GetComponent<ParticleSystem> ().Stop ();
						GameObject.Find ("PSmoke2").GetComponent<ParticleSystem> ().Stop ();
						GameObject.Find ("PSparks2").GetComponent<ParticleSystem> ().Stop ();
						iTween.FadeTo( GameObject.Find("purple-1"), iTween.Hash("alpha", 0F,"time", 0.5f,"easetype",iTween.EaseType.linear) );
						iTween.FadeTo( GameObject.Find("purple-2"), iTween.Hash("alpha", 0F,"time", 0.5f,"easetype",iTween.EaseType.linear) );
						iTween.FadeTo( GameObject.Find("purple-c"), iTween.Hash("alpha", 1.0F,"time", 0.5f,"easetype",iTween.EaseType.linear) );
						
				}
				if(this.gameObject.tag=="Yellow"&&other.tag=="Yellow"){
					GameObject.Find("Circle").GetComponent<SpriteRenderer>().color=new Color(1.0f, 1.0f, 1.0f, 0.0f);
					Destroy(this.gameObject.GetComponent<DragFloodLight>());
					Destroy(this.gameObject.GetComponent<BoxCollider>());
					Destroy(other.gameObject.GetComponent<DragFloodLight>());
					Destroy(other.gameObject.GetComponent<BoxCollider>());
					GameManager.Instance.Wire3=true;
						GameObject.Find ("SparkS").GetComponent<AudioSource> ().Stop ();
						//yellow-1
						GameObject.Find ("YFlare1").GetComponent<ParticleSystem> ().Stop ();
						GameObject.Find ("YSmoke1").GetComponent<ParticleSystem> ().Stop ();
						GameObject.Find ("YSparks1").GetComponent<ParticleSystem> ().Stop ();
						//yellow-2
						GameObject.Find ("YFlare2").GetComponent<ParticleSystem> ().Stop ();
						GameObject.Find ("YSmoke2").GetComponent<ParticleSystem> ().Stop ();
						GameObject.Find ("YSparks2").GetComponent<ParticleSystem> ().Stop ();
						iTween.FadeTo( GameObject.Find("green-1"), iTween.Hash("alpha", 0F,"time", 0.5f,"easetype",iTween.EaseType.linear) );
						iTween.FadeTo( GameObject.Find("green-2"), iTween.Hash("alpha", 0F,"time", 0.5f,"easetype",iTween.EaseType.linear) );
						iTween.FadeTo( GameObject.Find("green-c"), iTween.Hash("alpha", 1.0F,"time", 0.5f,"easetype",iTween.EaseType.linear) );
						
				}
		}
		// Update is called once per frame
		void Update ()
		{
	
		}
}
