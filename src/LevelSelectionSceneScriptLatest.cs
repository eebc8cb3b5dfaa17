/*
 * Runs the level selection screen. On start it shows interstitial ads unless RemoveAds is set, and
 * it makes sure beginner_levels is at least 1. It then turns on locks for the levels past that
 * count and lights star icons from the saved star counts. A level click stores the number in the
 * static levelselected, which Level_Manager reads in the next scene, shows the loading object and
 * loads a scene after one second.
 */
using UnityEngine;
using System.Collections;

public class LevelSelectionSceneScriptLatest : MonoBehaviour {
   
    public AudioClip sound_touch;
    public GameObject[] LevelPictures;
    int totalLevels = 10;
    int selectedLevel = 1;
    public GameObject levelLockedDialogue;
    public GameObject[] Locks;
    int unlockedLevels_beginner, unlockedLevels_advance;
    bool IsShowLevelLockDialogue;

    public GameObject Backbutton,loading,levelObj;
    
	// Use this for initialization
	void Start () {

        if (PlayerPrefs.GetInt("RemoveAds") == 0)
        {
            MoPubAds.loadAd(MoPubAds._interstitialOnSelectionId);
            MoPubAds.showAd(MoPubAds._interstitialOnSelectionId);
        }
        // An unset or zero value becomes 1, so the first level is always open before the locks are
        // drawn.
        if (PlayerPrefs.GetInt("beginner_levels",0) == 0)
        {
            PlayerPrefs.SetInt("beginner_levels",1);
            
        }
        unlockedLevels_beginner = PlayerPrefs.GetInt("beginner_levels");
        Debug.Log("unlock for begiggner = " + unlockedLevels_beginner);

        LevelLockDisplayBeginner(unlockedLevels_beginner);


        Debug.Log("in beginner mode");
        setStar();
    }
    /// <summary>
    /// This is static so the choice survives the scene load; levelNumClick and
    /// LevelSelection.SelectButton both set it.
    /// </summary>
    public static int levelselected = 1;

    public void sound_click()
    {
        GetComponent<AudioSource>().PlayOneShot(sound_touch);
    }

    public void LevelLockDisplayBeginner(int unlockedLevels)
    {
        // Locks from index unlockedLevels upward are shown. With 1 unlocked level and ten locks,
        // Locks[1]..Locks[9] appear and the first level stays open.
        for (int i = unlockedLevels; i < Locks.Length; i++)
        {
            Locks[i].SetActive(true);
        }
    }

    IEnumerator WaitForLevel()
    {
        // The click sound started in BackBtnClick plays during this half second before build index
        // 0 loads.
        yield return new WaitForSeconds(0.5f);
        Application.LoadLevel(0);
    }

    public void BackBtnClick()
    {
        GetComponent<AudioSource>().PlayOneShot(sound_touch);
        StartCoroutine(WaitForLevel());
    }
    
    public void SelectBtnClick()
    {
        loading.SetActive(true);
        Debug.Log("level selected = " + levelselected);
        StartCoroutine(WaitForNewLevel());
    }
    IEnumerator WaitForNewLevel()
    {
        yield return new WaitForSeconds(1);
        // From build index 1 the next scene is index 3, skipping 2; from index 2 it is also index
        // 3.
        if(Application.loadedLevel  == 1)
        {
        Application.LoadLevel(Application.loadedLevel + 2);
        }
        else
        {
        Application.LoadLevel(Application.loadedLevel + 1);
            
        }
    }

    public void levelNumClick(int level_num)
    {
        levelselected = level_num;
        SelectBtnClick();
        sound_click();
    }

    public void levelNumClickeDown(GameObject obj)
    {
        obj.transform.localScale = new Vector3(0.8f,0.8f,0.8f);
    }

    public void levelNumClickeUp(GameObject obj)
    {
        obj.transform.localScale = new Vector3(1f, 1f, 1f);
    }

    public void setStar()
    {
        // Star keys combine the mode prefix with the zero-based picture index, for example
        // beginner_level0stars. A count of 3 turns on the picture's first three children, so each
        // picture needs at least that many children.
        if (MainMenuScene.isBeginnerMode == true)
        {
            for (int i = 0; i < LevelPictures.Length; i++)
            {
                int stars = PlayerPrefs.GetInt("beginner_level" + i + "stars");
                for (int j = 0; j < stars; j++)
                {
                        LevelPictures[i].transform.GetChild(j).gameObject.SetActive(true);
                }
            }
        }
        else
        {
            Debug.Log("in adnave from selec" + MainMenuScene.isBeginnerMode);
            for (int i = 0; i < LevelPictures.Length; i++)
            {
                int stars = PlayerPrefs.GetInt("advance_level" + i + "stars");
                Debug.Log("LEVEL SELECTION " + PlayerPrefs.GetInt("advance_level" + i + "stars"));
                for (int j = 0; j < stars; j++)
                {
                    LevelPictures[i].transform.GetChild(j).gameObject.SetActive(true);
                }
            }
        }
    }
    
}
