/*
 * Runs the main menu. It resets the time scale, loads and shows ads unless RemoveAds is set, sets
 * up a native exit dialog on Android, and may show a rate-us dialog from a stored counter. Buttons
 * play a click sound, then load a scene or call helper links. The mode buttons set the static mode
 * flags that the level selection screen reads when it draws stars.
 */
using UnityEngine;

public class MainMenuScene : MonoBehaviour {
    
    public AudioClip Click;
    AndroidJavaClass exitClass;
    AndroidJavaObject exitClassObject;
   
    public GameObject rateUsDialoge;
    public GameObject exitDialogue;
    public GameObject logo;
    public static bool isBeginnerMode;
    public static bool isAdvanceMode;
    bool isDisable;

	// Use this for initialization
	void Start () {
        // A time scale of 1 restores normal speed, so a scale of 0 left by another scene does not
        // freeze this menu.
        Time.timeScale = 1;
        if (PlayerPrefs.GetInt("RemoveAds")==0)
        {
            Debug.Log("in adds");
            MoPubAds.loadAd(MoPubAds._interstitialOnStartId);
            MoPubAds.loadAd(MoPubAds._interstitialOnExit);
            MoPubAds.initBanner(MoPubAds._bannerAdUnitId,MoPubAdPosition.TopLeft);
            MoPubAds.showBanner();
            if (Constants.gamepause == false)
            {
                Debug.Log("In main menu = " + Constants.gamepause);
                MoPubAds.showAd(MoPubAds._interstitialOnStartId);
            }
        }
        isDisable = false;
        // AndroidJavaClass works only in the Android player, so the native dialog is created only
        // there.
        if (Application.platform == RuntimePlatform.Android)
        {
            exitClass = new AndroidJavaClass("com.unity.exitdialog.MainActivity");
            exitClassObject = exitClass.CallStatic<AndroidJavaObject>("instance");
            exitClassObject.Call("CreateExitDialog");
        }
        ShowDailoge();
	}

    void ShowDailoge() {
        // Because the counter is an integer, only a stored value of exactly 2 passes this test. It
        // then shows the dialog, resets the counter to 0 and hides the logo.
        if(PlayerPrefs.GetInt("rateus")>1 && PlayerPrefs.GetInt("rateus")<3)
        {
            rateUsDialoge.SetActive(true);
            PlayerPrefs.SetInt("rateus", 0);
            isDisable = true;
            logo.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("rateus") == 2)
        {
            PlayerPrefs.SetInt("rateus", 0);
        }
    }
    
    // Update is called once per frame
    void Update ()
    {
        // Unity reports the Android back key as Escape. Pressing back shows the exit interstitial
        // and the exit dialog instead of leaving at once; exitYes quits and exitNo restores the
        // logo.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            MoPubAds.showAd(MoPubAds._interstitialOnExit);
            exitDialogue.SetActive(true);
            logo.SetActive(false);
        }
	}

   

    public void exitYes()
    {
        Application.Quit();
    }
    public void exitNo()
    {
        exitDialogue.SetActive(false);
        logo.SetActive(true);
    }

    public void moreApps()
    {
        GetComponent<AudioSource>().PlayOneShot(Click);
        AGameUtils.moreAppsLink();
    }
    public void feedBack()
    {
        GetComponent<AudioSource>().PlayOneShot(Click);
        AGameUtils.SendFeedbackMail();
    }

    public void playButton()
    {
        GetComponent<AudioSource>().PlayOneShot(Click);
        Application.LoadLevel(1);
    }
    public void dismissButton() {
        rateUsDialoge.SetActive(false);
        GetComponent<AudioSource>().PlayOneShot(Click);
        logo.SetActive(true);
    }

    public void ratusButton() {
        GetComponent<AudioSource>().PlayOneShot(Click);
        AGameUtils.rateUsLink();
        rateUsDialoge.SetActive(false);
        logo.SetActive(true);
    }

    /// <summary>
    /// Beginner mode loads the level selection, build index 1; advance mode loads build index 2.
    /// </summary>
    public void begginerModeButton() {
        GetComponent<AudioSource>().PlayOneShot(Click);
        isBeginnerMode = true;
        isAdvanceMode = false;
        Application.LoadLevel(1);
    }

    public void advanceModeButton() {
        GetComponent<AudioSource>().PlayOneShot(Click);
        isAdvanceMode = true;
        isBeginnerMode = false;
        Application.LoadLevel(2);
    }
    
    
}
