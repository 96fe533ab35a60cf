/*
 * Plays the menu intro as a callback chain. Roller moves for five seconds while entity_000 plays
 * its animation. TitleShow then returns that animator to "New State" and fades the title in. BtnsM
 * plays a sound and enables the two wheel Animators 0.1 s and 0.4 s later. PlayB loads scene 1 and
 * RateB calls TsAdsManager.RateUs.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour {

    iTweens ITween = new iTweens();

    void Start () {
        UnityEngine.Camera.main.aspect = 1.7708334f;

        // The wheel animators stay off until Btns enables them.
        GameObject.Find("WheelBg").GetComponent<Animator>().enabled = false;
        GameObject.Find("WheelBg2").GetComponent<Animator>().enabled = false;

        GameObject.Find("entity_000").GetComponent<Animator>().Play("NewAnimation");
        GameObject.Find("Title").GetComponent<SpriteRenderer>().material.color = new Color(1, 1, 1, 0);

        ITween.Moves("Roller", 0.25f, 1.64f, 5, 0, iTween.EaseType.linear, "TitleShow", gameObject);
    }

    void TitleShow()
    {
        GameObject.Find("entity_000").GetComponent<Animator>().Play("New State");
        ITween.FadeSlow("Title", 1, 1, 0.5f, iTween.EaseType.easeOutElastic, "BtnsM", gameObject);
    }

    void BtnsM()
    {
        GameObject.Find("Text").GetComponent<AudioSource>().Play();
        StartCoroutine(Btns());
    }

    IEnumerator Btns()
    {
        yield return new WaitForSeconds(0.1f);
        GameObject.Find("WheelBg").GetComponent<Animator>().enabled = true;
        // The waits add up, so WheelBg2 starts 0.3 s after WheelBg.
        yield return new WaitForSeconds(0.3f);
        GameObject.Find("WheelBg2").GetComponent<Animator>().enabled = true;
    }

    public void PlayB()
    {
        SceneManager.LoadScene(1);
    }

    public void RateB()
    {
        TsAdsManager.RateUs();
    }

    void Update ()
    {

    }
}
