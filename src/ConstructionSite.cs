/*
 * Runs the construction-site level, in which six numbered pots are placed and then tightened one
 * at a time. Start freezes the scene's animators and dust effects and starts TractorM. The button
 * methods toggle the tractor and roller. PipesM begins a chain of tween callbacks, passed as
 * method-name strings: each pot slides in and becomes draggable, the wrench spins, and the pot
 * count advances. After the sixth pot, Next is set and the Next button slides in. Update then
 * loads the next scene when that button is clicked.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class ConstructionSite : MonoBehaviour {

	/// <summary>
	/// Gate for the Next button. Only NextPotM sets it true, after all six pots are done; Update
	/// checks it and clears it, so earlier clicks do nothing.
	/// </summary>
	public bool Next;
	iTweens ITween = new iTweens ();
	public   AudioClip SoundClick;
	/// <summary>
	/// Moves the shared "Arrow" object to (pX, pY) and restarts it as a down-pointing arrow. The
	/// sprite stays transparent while its tweens are stopped and any DownArrowEffect or
	/// LeftArrowEffect is removed, so exactly one new DownArrowEffect drives it.
	/// </summary>
	public  void downArrow(float pX ,float pY)
	{
		GameObject.Find ("Arrow").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
		iTween.Stop (GameObject.Find ("Arrow"));
		if (GameObject.Find ("Arrow").GetComponent<DownArrowEffect> () != null) {
			
			Destroy (GameObject.Find ("Arrow").GetComponent<DownArrowEffect> ());
		}
		if (GameObject.Find ("Arrow").GetComponent<LeftArrowEffect>() != null) {
			
			Destroy (GameObject.Find ("Arrow").GetComponent<LeftArrowEffect>());
		}
		GameObject.Find ("Arrow").transform.position = new Vector2 (pX,pY);
		GameObject.Find ("Arrow").AddComponent<DownArrowEffect>();
		GameObject.Find ("Arrow").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);

	}
	void Start () {

		Camera.main.aspect = 1.7708334f;
		TsAdsManager. InitializeAdmobInterstitial ();
			ITween.MovesLoop ("Bird",-7.82f,2.9f,5f,Random.Range(0.1f,1f),iTween.EaseType.linear,iTween.LoopType.loop,string.Empty,gameObject);
			ITween.MovesLoop ("Bird1",-7.82f,2.9f,5f,Random.Range(0.1f,2f),iTween.EaseType.linear,iTween.LoopType.loop,string.Empty,gameObject);

		Next = false;
		// Pot numbering restarts at PotS1 for each load of this scene; NextPotM counts up from
		// here.
		GameManager.Instance.PotCount = 1;

		// Each animator is put on its named state and then disabled, so it stays idle until
		// TractorM, RollerM or a button enables it again.
		GameObject.Find ("TractorsAnim").GetComponent<Animator> ().Play ("TractorAnim");
		GameObject.Find ("TractorsAnim").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("RollerAnim").GetComponent<Animator> ().Play ("RollerAnim1");
		GameObject.Find ("RollerAnim").GetComponent<Animator> ().enabled = false;

		GameObject.Find ("TractorBtn").GetComponent<Animator> ().Play ("TractorBtnAnim1");
		GameObject.Find ("TractorBtn").GetComponent<Animator> ().enabled = false;


		GameObject.Find ("RollerBtn").GetComponent<Animator> ().Play ("RollerBtnAnim1");
		GameObject.Find ("RollerBtn").GetComponent<Animator> ().enabled = false;

		GameObject.Find ("Hand1Anim").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);

		for(int i=1;i<=2;i++)
		{
			GameObject.Find ("Tyre"+i).GetComponent<Animator> ().enabled = false;
		}

		GameObject.Find ("BrownDust").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("SmokeDust").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("MudDust").GetComponent<ParticleSystem> ().Stop ();
		// Tractor motion and its prompt arrow start half a second after Start.
		StartCoroutine (TractorM());
	}
	IEnumerator TractorM()
	{
		yield return new WaitForSeconds (0.5f);

		for(int i=1;i<=2;i++)
		{
			GameObject.Find ("Tyre"+i).GetComponent<Animator> ().enabled = true;
		}

		GameObject.Find ("TractorBtn").GetComponent<Animator> ().Play ("TractorBtnAnim1");
		GameObject.Find ("TractorBtn").GetComponent<Animator> ().enabled =true ;

		GameObject.Find ("TractorsAnim").GetComponent<Animator> ().enabled = true;
		// The ArrowEffect on TractorBtn draws attention to the button the player should press.
		GameObject.Find ("TractorBtn").AddComponent<ArrowEffect> ();
		GameObject.Find ("Tractor").GetComponent<AudioSource> ().Play ();
	}
	public  void TractorMoveBtn()
	{
		// Paired with TractorStopBtn. This toggles the same tyre and tractor animators and also
		// starts the three dust systems that the stop method halts.
		GameObject.Find ("button_29").GetComponent<AudioSource> ().Play ();
		Debug.Log ("Yes");
		for (int i = 1; i <= 2; i++) {
			GameObject.Find ("Tyre" + i).GetComponent<Animator> ().enabled = true;
		}

		GameObject.Find ("TractorsAnim").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("BrownDust").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("SmokeDust").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("MudDust").GetComponent<ParticleSystem> ().Play ();



	}
	public  void TractorStopBtn()
	{
		Debug.Log ("No");
		for(int i=1;i<=2;i++)
		{
			GameObject.Find ("Tyre"+i).GetComponent<Animator> ().enabled =false ;
		}
		GameObject.Find ("BrownDust").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("SmokeDust").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("MudDust").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("TractorsAnim").GetComponent<Animator> ().enabled = false;







	}


	public  void RollerMoveBtn()
	{
		GameObject.Find ("button_29").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("RollerAnim").GetComponent<Animator> ().enabled = true;
		// "NewAnimation" here and "New State" in RollerStopBtn switch entity_000 between moving
		// and idle along with the roller.
		GameObject.Find ("entity_000").GetComponent<Animator> ().Play ("NewAnimation");




	}
	public  void RollerStopBtn()
	{
		GameObject.Find ("RollerAnim").GetComponent<Animator> ().enabled = false;
	GameObject.Find ("entity_000").GetComponent<Animator> ().Play ("New State");


	}
	void Update ()
	{
		// Z is zeroed because Bounds.Contains on a 2D sprite fails when the point keeps the
		// camera's depth.
		Vector3 mouse = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		mouse.z = 0;

		if (Input.GetMouseButtonUp(0)) {

			

				if (GameObject.Find ("NextBtn").GetComponent<SpriteRenderer> ().bounds.Contains(mouse)) {
				if (Next) {
						PlayerPrefs.SetInt (AppConstants.Level2, 1);
						GameObject.Find ("Click").GetComponent<AudioSource>().PlayOneShot(SoundClick);
					print ("NextScene");
					// LoadScene takes effect on a later frame, so the lines after it still run.
					SceneManager.LoadScene (1);
						Next = false;

					}



			}
		}



	}
	public void RollerM()
	{
			GameObject.Find ("RollerBtn").GetComponent<Animator> ().Play ("RollerBtnAnim1");
			GameObject.Find ("RollerBtn").GetComponent<Animator> ().enabled =true ;
			GameObject.Find ("RollerAnim").GetComponent<Animator> ().Play ("RollerAnim1");
			GameObject.Find ("RollerAnim").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("RollerBtn").AddComponent<ArrowEffect> ();

	}
	/// <summary>
	/// Only the third pipe's tween names a callback, PotM, so the pot sequence starts once Pipe3
	/// arrives.
	/// </summary>
	public  void PipesM()
	{
		ITween.Moves ("Pipe1",0.12f,-2.85f,1f,0.1f,iTween.EaseType.linear,string.Empty,gameObject);
		ITween.Moves ("Pipe2",0.12f,-1.29f,1f,0.1f,iTween.EaseType.linear,string.Empty,gameObject);
		ITween.Moves ("Pipe3",0.12f,0.49f,1f,0.1f,iTween.EaseType.linear,"PotM",gameObject);
	
	}
	void PotM()
	{
		// Uses the current PotCount, so after NextPotM bumps it from 1 to 2, PotS2 is the pot
		// moved.
		ITween.Moves ("PotS"+GameManager.Instance.PotCount,5.39f,0.22f,1f,0.1f,iTween.EaseType.easeOutElastic,"PotD",gameObject);

	}
	void PotD()
	{
		// DragSite and ButtonEffect are added only after the pot lands, so it cannot be dragged
		// mid-tween.
		GameObject.Find ("PotS"+GameManager.Instance.PotCount).AddComponent <DragSite> ();
		GameObject.Find ("PotS"+GameManager.Instance.PotCount).AddComponent <ButtonEffect> ();
	}
	public void WranchM()
	{
		ITween.Moves ("tightner",5.23f,0.04f,1f,0.1f,iTween.EaseType.easeOutElastic,"WranchD",gameObject);
	}
	/// <summary>
	/// Points the arrow just above the landed wrench and makes it draggable.
	/// </summary>
	void WranchD()
	{
		downArrow (5.14f, 0.71f);
		GameObject.Find ("tightner").AddComponent <DragSite> ();
	}
	/// <summary>
	/// Each iTween oncomplete names the next method on this object, so renaming Wranch1W to WrachB
	/// breaks the chain. Rotation is reset to 0, then four 0.3 s turns alternate between -28.81 and
	/// 0 degrees.
	/// </summary>
	public void WranchW()
	{
		GameObject.Find("RatchetWrench").GetComponent<AudioSource>().Play();
			GameObject.Find ("tightner").transform.localRotation = Quaternion.Euler (0,0,0);
				iTween.RotateTo (GameObject.Find ("tightner"),iTween.Hash ("z", -28.81f, "time", 0.3f, "delay", .01f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "Wranch1W", "oncompletetarget", gameObject));

	}
	void Wranch1W()
	{
		iTween.RotateTo (GameObject.Find ("tightner"),iTween.Hash ("z", 0f, "time", 0.3f, "delay", .01f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "Wranch2W", "oncompletetarget", gameObject));
	}
	void Wranch2W()
	{
		iTween.RotateTo (GameObject.Find ("tightner"),iTween.Hash ("z", -28.81f, "time", 0.3f, "delay", .01f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "Wranch3W", "oncompletetarget", gameObject));

	}
	void Wranch3W()
	{
		// Detached from its parent before the last turn, so the later move off-screen is in world
		// space.
		GameObject.Find ("tightner").transform.parent = null;
		iTween.RotateTo (GameObject.Find ("tightner"),iTween.Hash ("z", 0f, "time", 0.3f, "delay", .01f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "WrachB", "oncompletetarget", gameObject));
	}
	void WrachB()
	{
		GameObject.Find("RatchetWrench").GetComponent<AudioSource>().Stop();
		// Integer Random.Range excludes its upper bound, picking TaskP1–TaskP14, Front1–Front7 and
		// Task1–Task11.
		GameObject.Find ("TaskP"+Random.Range(1,15)).GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Front"+Random.Range(1,8)).GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Task"+Random.Range(1,12)).GetComponent<AudioSource> ().Play ();
		ITween.Moves ("tightner",8.14f,0.15f,1f,0.1f,iTween.EaseType.easeInElastic,"NextPotM",gameObject);

	}
	void NextPotM()
	{
		// Pots 1–6 cycle back through PotD; after pot 6 the count becomes 7, which exceeds 6 and
		// unlocks the Next button instead.
		GameManager.Instance.PotCount++;
		if (GameManager.Instance.PotCount > 6) {
			Next = true;
						ITween.Moves ("NextBtn",5.28f,-2.54f,1f,0f,iTween.EaseType.easeOutElastic,string.Empty,gameObject);
					} else {

						ITween.Moves ("PotS" + GameManager.Instance.PotCount, 5.39f, 0.22f, 1f, 0.1f, iTween.EaseType.easeOutElastic, "PotD", gameObject);
		}
	}

}
