/*
 * Shows an exit confirmation when Escape is pressed. While the popup is open it hides the main
 * page's optional play and rate objects and sets GameManager's b_ExitDialogEnable flag. Yes quits
 * the application, and No reverses every change.
 */
using UnityEngine;

public class ExitPopUp : MonoBehaviour {

    public GameObject ExitPopBg;
    public GameObject playOfMainPage;
    public GameObject rateOfMainPage;
    public GameObject blackTexture;

	public AudioSource buttonAudioSource;
	public AudioClip buttonClickSound;
    void Start () {

        ExitPopBg.SetActive(false);
        blackTexture.SetActive(false);

	}
	
	// Update is called once per frame
	void Update () {

        // GetKey is true every frame the key is held; the activeSelf check stops the popup logic
        // repeating.
        if (Input.GetKey(KeyCode.Escape) && !ExitPopBg.activeSelf)
        {
            Debug.Log("Exit Button Pressed");

            ExitPopBg.SetActive(true);
            blackTexture.SetActive(true);
            GameManager.Instance.b_ExitDialogEnable = true;

            if (playOfMainPage != null)
                playOfMainPage.SetActive(false);

            if (rateOfMainPage != null)
                rateOfMainPage.SetActive(false);
        }

	}

    public void YesButton()
	{
		buttonAudioSource.PlayOneShot (buttonClickSound);
        // Application.Quit has no effect inside the editor.
        Application.Quit();
        
    }

    public void NoButton()
    {
		buttonAudioSource.PlayOneShot (buttonClickSound);
        ExitPopBg.SetActive(false);
        blackTexture.SetActive(false);
        GameManager.Instance.b_ExitDialogEnable = false;

        if (playOfMainPage != null)
            playOfMainPage.SetActive(true);

        if (rateOfMainPage != null)
            rateOfMainPage.SetActive(true);
    }
}
