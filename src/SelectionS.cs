/*
 * Drives a level-select screen. Start shows or hides a lock over levels 2 to 4 based on
 * PlayerPrefs. LevelBtn records the chosen level and starts a loading bar, and Update grows that
 * bar until it is full, then shows an interstitial ad and loads the scene for that level.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SelectionS : MonoBehaviour 
{

    public int SelectLevel;
    public bool isOk;
    public GameObject Fill;
    // Use this for initialization
    void Start () 
	{
        Camera.main.aspect = 1.7708334F;
        isOk = false;
        SelectLevel = 1;
        // The bar starts at zero width; its height stays fixed while Update widens it.
        GameObject.Find("Bar").GetComponent<SpriteRenderer>().size = new Vector3(0, 0.2562163F);
        Fill.SetActive(false);

        // PlayerPrefs.GetInt returns 0 for a missing key, so a level stays locked until some
        // scene, such as PoolRepair for level 4, stores 1 under its key.
        if (PlayerPrefs.GetInt(AppConstants.Level2) == 0)
        {
            GameObject.Find("lock2").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
            GameObject.Find("BubbleNumber2").GetComponent<Button>().enabled = false;
        }


        if (PlayerPrefs.GetInt(AppConstants.Level3) == 0)
        {
            GameObject.Find("lock3").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
            GameObject.Find("BubbleNumber3").GetComponent<Button>().enabled = false;
        }

        if (PlayerPrefs.GetInt(AppConstants.Level4) == 0)
        {
            GameObject.Find("lock4").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
            GameObject.Find("BubbleNumber4").GetComponent<Button>().enabled = false;
        }


        // A stored value other than 0 or 1 matches neither block, leaving the lock and button as
        // set in the scene.
        if (PlayerPrefs.GetInt(AppConstants.Level2) == 1)
        {
            GameObject.Find("lock2").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
            GameObject.Find("BubbleNumber2").GetComponent<Button>().enabled = true;
        }


        if (PlayerPrefs.GetInt(AppConstants.Level3) == 1)
        {
            GameObject.Find("lock3").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
            GameObject.Find("BubbleNumber3").GetComponent<Button>().enabled = true;
        }

        if (PlayerPrefs.GetInt(AppConstants.Level4) == 1)
        {
            GameObject.Find("lock4").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
            GameObject.Find("BubbleNumber4").GetComponent<Button>().enabled = true;
        }
	}

    public void LevelBtn(int num) 
    {
        SelectLevel = num;
        isOk = true;

        // All four level buttons are disabled so a second choice cannot change SelectLevel while
        // the bar fills.
        for (int i = 1; i <= 4; i++) 
        {
            GameObject.Find("BubbleNumber"+i).GetComponent<Button>().enabled = false;
        }
        Fill.SetActive(true);
    }
	
	// Update is called once per frame
	void Update () 
	{
	   if(isOk)
       {
           if (GameObject.Find("Bar").GetComponent<SpriteRenderer>().size.x <= 3.768829f)
           {
               // At 0.5 units per second from zero width, the bar passes 3.768829 after about 7.5
               // seconds.
               GameObject.Find("Bar").GetComponent<SpriteRenderer>().size = new Vector2(GameObject.Find("Bar").GetComponent<SpriteRenderer>().size.x + 0.5f * Time.deltaTime, 0.2562163f);
           }
           else
           {
               print("Yes");
               TsAdsManager.ShowAdmobInterstitial();
               // Levels 1 to 3 load scenes 2 to 4, and level 4 loads scene 9; any other
               // SelectLevel loads nothing.
               if (SelectLevel == 1)
               {
                   SceneManager.LoadScene(2);
               }

               if (SelectLevel == 2)
               {
                   SceneManager.LoadScene(3);
               }

               if (SelectLevel == 3)
               {
                   SceneManager.LoadScene(4);
               }

               if (SelectLevel == 4)
               {
                   SceneManager.LoadScene(9);
               }

               // Clearing isOk stops Update from showing the ad and loading again on the following
               // frames.
               isOk = false;
           }
       }
	}
}
