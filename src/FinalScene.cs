/*
 * Plays the closing celebration. A character and ball animate, then the team sprites appear and a
 * trophy drops. When the trophy lands, FinalBtnM shows an ad, particles, applause and spinning
 * wheels. Home and Replay load scenes 0 and 1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
public class FinalScene : MonoBehaviour {
	iTweens ITween= new iTweens();
	void Start () {
		Camera.main.aspect = 1.7708334f;
		// Both team sprites start fully transparent and are revealed in ballAnims.
		GameObject.Find ("team-1").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("team-2").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("WheelBg1").GetComponent<Animator> ().enabled =false ;
		GameObject.Find ("WheelBg2").GetComponent<Animator> ().enabled =false ;
		GameObject.Find ("WheelBg3").GetComponent<Animator> ().enabled =false ;
		GameObject.Find ("ball").GetComponent<Animator> ().enabled =false ;
		GameObject.Find ("Boy").GetComponent<Animator> ().Play ("Final");
		StartCoroutine (ballAnims());

	}
	/// <summary>
	/// After 0.9 s the ball animation starts. After another 0.9 s the boy and ball are hidden and
	/// the teams are shown at full opacity.
	/// </summary>
	IEnumerator ballAnims()
	{
		yield return  new WaitForSeconds(0.9f);
		GameObject.Find ("ball").GetComponent<Animator> ().enabled =true ;
		yield return  new WaitForSeconds(0.9f);

		GameObject.Find ("Boy").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("ball").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("team-1").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
		GameObject.Find ("team-1").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
		GameObject.Find ("team-2").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
		// FinalBtnM is the callback name passed with the trophy's move, so the celebration waits
		// until the trophy lands.
		ITween.Moves ("trophy",-0.19f,-0.99f,1f,0f,iTween.EaseType.easeOutBounce,"FinalBtnM",gameObject);
	}
	void FinalBtnM()
	{
		TsAdsManager. ShowChartboost ();
		// Starts particle systems P1 through P5.
		for(int i=1;i<=5;i++)
		{
			GameObject.Find ("P"+i).GetComponent<ParticleSystem> ().Play ();
		}
		GameObject.Find ("Football Applause").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("WheelBg1").GetComponent<Animator> ().enabled =true ;
				GameObject.Find ("WheelBg2").GetComponent<Animator> ().enabled =true ;
				GameObject.Find ("WheelBg3").GetComponent<Animator> ().enabled =true ;
	}
	public  void Home()
	{
		SceneManager.LoadScene (0);

	}
	public  void Replay()
	{
		SceneManager.LoadScene (1);

	}
	public void Rate()
	{
		TsAdsManager.RateUs ();

	}
	// Update is called once per frame
	void Update () {
		
	}
}
