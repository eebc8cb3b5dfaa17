using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using UnityEngine.UI;

public class GameController : MonoBehaviour {

	public static bool isPaused;
	public static bool isGameover;
	public static int[] timePerLevel;

	private Level_Manager level_manager;
	public  int  missionDialogueNo;
	public GameObject Pausebutton;
	public GameObject PauseDialoge;
	public GameObject Gamedialoge;
	public GameObject ResumeButton;
	public GameObject MainMenu;
	public GameObject Restart;
	public GameObject Nextbutton;
	public GameObject RestartGameDailog;
	public GameObject Mainmenudialog;
	public GameObject missionDialoug;
	public GameObject missionOkBtn;
	public Sprite     timesUp;
	public Sprite     gameOver;
	public Sprite     levelComplete;
	public Text  MoneyScore;
	public Text  TimeScore;
	public Text  bestTime;
	public AudioClip TouchSound;
	public AudioClip Fail;
	public AudioClip Win;
	public  GameObject rewindDialogue;
	public GameObject times_up_text;
	private Timer t;
	private AudioListener As;
	private SpriteRenderer Sp;
	public Sprite[] missions;
	[Space(10)]
	public GameObject race;
	public GameObject reverse;
	public GameObject leftSteer;
	public GameObject rightSteer;
	public GameObject complete_label;
	public GameObject failed_label;
	[Space(10)]
	public Text levelno;

	[Header("With out gear box")]
	public GameObject[] car_controls_with_buttons;
	public GameObject[] car_controls_with_tilt;
	public GameObject[] car_controls_with_wheel;
	[Header("With gear box")]
	public GameObject[] car_controls_with_buttons_gearBox;
	public GameObject[] car_controls_with_tilt_gearBox;
	public GameObject[] car_controls_with_wheel_gearBox;

	public GameObject doRewind_Button;
	public GameObject play_Rewind;

	bool isRewindVideo = false;
	public GameObject car_Controls;
	GameObject right_cam;
	GameObject left_cam;
	GameObject back_cam;

	public GameObject shield_clock;
	public Image shieldImage;
	public bool isShieldOver;
	bool isShield;

	public GameObject watch_video_dialogue;
	public GameObject rewind_timer_image;
	public bool isRwindDialogueActive;
	public static bool isRestartButton;

	public GameObject dashBoard;
	bool isDashBoard = true;

	public GameObject camera_location_buttons;
	public GameObject camera_button;
	public bool isInnerView;

	void Update()
	{
		if (isShield) {
			shieldImage.fillAmount -= 0.005f;


			if (shieldImage.fillAmount == 0) {
				isShield = false;
				isShieldOver = true;
				shieldImage.fillAmount = 1;
				Debug.Log ("fill amoutn");
				shieldImage.gameObject.SetActive (false);
				shield_clock.SetActive (false);

			}
		}
	}

	void Awake()
	{
		#if !UNITY_EDITOR
		Heyzap.HeyzapAds.Start ("YOUR_HEYZAP_PUBLISHER_ID", 1);
		#endif



	}
	void backCamera()
	{
		right_cam = GameObject.Find ("rightCam");
		left_cam = GameObject.Find ("leftCam");
		back_cam = GameObject.Find ("backCam");
		right_cam.SetActive (false);
		left_cam.SetActive (false);
		back_cam.SetActive (false);
	}

	void Start()
	{
		
		Debug.Log ("beginner level = "+PlayerPrefs.GetInt ("beginner_levels"));
		GetComponent<AudioSource> ().volume = 0f;
		Invoke ("miniStart", 0.1f);

		if (PlayerPrefs.GetInt ("RemoveAds") == 0) {
			MoPubAds.hideBanner ();
			MoPubAds.loadAd (MoPubAds._interstitialOnGpEndId);
			MoPubAds.loadAd (MoPubAds._interstitialOnPause);
			MoPubAds.loadAd (MoPubAds._interstitialOnPauseReturn);

		}

		Time.timeScale = 1.0f;
		isGameover = false;

		//time the user have to accomplish the missions in each level
		timePerLevel = new int[]{ 250, 250, 250, 250, 250, 250, 250, 250, 250,250,250,250,250,250,250 ,250,250,250,250,250};


		//start timer clock
		CreateTimer ();


		As = GameObject.Find ("Main Camera").GetComponent<AudioListener> ();
		level_manager = GameObject.Find ("LevelManager").GetComponent<Level_Manager> ();


	

		buttonsControls ();

		RewindManager.StartRecord ();


		Heyzap.HZIncentivizedAd.Fetch ();

			Heyzap.HZIncentivizedAd.AdDisplayListener listener = delegate(string adState, string adTag) {


				if (adState.Equals("incentivized_result_complete")) {
					// The user has watched the entire video and should be given a reward.
					watch_video_dialogue.SetActive (false);
					//resume game play
					Time.timeScale = 1;
					//enable controlls
					GameObject.FindGameObjectWithTag("User").GetComponent<Rigidbody>().isKinematic=false;

				}
				if (adState.Equals("incentivized_result_incomplete")) {
					// The user did not watch the complete video and should not be rewarded.
					rewindDialogue.SetActive (false);
					GameOverMessage(3);
				}


			};
			Heyzap.HZIncentivizedAd.SetDisplayListener(listener);
	}
	void miniStart(){
		isShieldOver = true;
		Invoke ("backCamera", 0.2f);

	}

	public void rewindDialogueActive()
	{
		
		rewindDialogue.SetActive (true);
		Pausebutton.SetActive (false);
		rewind_timer_image.SetActive (true);
		isRwindDialogueActive = true;
		car_Controls.SetActive (false);

	}




	public void rewindRetryButtonClick()
	{
		rewindDialogue.SetActive (false);
		Time.timeScale = 1;
		GameOverMessage (3);
	}

	public void rewindButton()
	{
		isRwindDialogueActive = false;


		if (Heyzap.HZIncentivizedAd.IsAvailable ()) {
			Heyzap.HZIncentivizedAd.Show();

			Heyzap.HZIncentivizedAd.Fetch ();
		}
			else
			{
				rewindDialogue.SetActive (false);
				Pausebutton.SetActive (true);
				GameOverMessage (3);
			}
	}




	public void watchVideoButton()
	{
		
		watch_video_dialogue.SetActive (false);
		Debug.Log ("watch video button");

		if (Heyzap.HZIncentivizedAd.IsAvailable ()) {
			Heyzap.HZIncentivizedAd.Show();

			Heyzap.HZIncentivizedAd.Fetch ();
		}
		else
		{
			GameOverMessage (3);
		}

	}

	public void cancelButton()
	{
		watch_video_dialogue.SetActive (false);
		GameOverMessage (3);

	}

	public void disableAllControls()
	{
		for (int i = 0; i < car_controls_with_tilt.Length; i++) {
			car_controls_with_tilt [i].SetActive (false);
		}
		for (int i = 0; i < car_controls_with_wheel.Length; i++) {
			car_controls_with_wheel [i].SetActive (false);
		}
		for (int i = 0; i < car_controls_with_buttons.Length; i++) {
			car_controls_with_buttons [i].SetActive (false);
		}


		for (int i = 0; i < car_controls_with_tilt_gearBox.Length; i++) {
			car_controls_with_tilt_gearBox [i].SetActive (false);
		}
		for (int i = 0; i < car_controls_with_wheel_gearBox.Length; i++) {
			car_controls_with_wheel_gearBox [i].SetActive (false);
		}
		for (int i = 0; i < car_controls_with_buttons_gearBox.Length; i++) {
			car_controls_with_buttons_gearBox [i].SetActive (false);
		}
	}

	public void buttonsControls()
	{
		
		//unchek wheel and tilt control
		//check buttons

		if (MainMenuScene.isBeginnerMode) {
			for (int i = 0; i < car_controls_with_tilt.Length; i++) {
				car_controls_with_tilt [i].SetActive (false);
			}
			for (int i = 0; i < car_controls_with_wheel.Length; i++) {
				car_controls_with_wheel [i].SetActive (false);
			}
			for (int i = 0; i < car_controls_with_buttons.Length; i++) {
				car_controls_with_buttons [i].SetActive (true);
			}
		} else {
			for (int i = 0; i < car_controls_with_tilt_gearBox.Length; i++) {
				car_controls_with_tilt_gearBox [i].SetActive (false);
			}
			for (int i = 0; i < car_controls_with_wheel_gearBox.Length; i++) {
				car_controls_with_wheel_gearBox [i].SetActive (false);
			}
			for (int i = 0; i < car_controls_with_buttons_gearBox.Length; i++) {
				car_controls_with_buttons_gearBox [i].SetActive (true);
			}
		}

		resumeButton();
	}

	public void tiltControl()
	{
		
		//uncheck buttons and wheel
		//check tilt
		if (MainMenuScene.isBeginnerMode) 
		{
			for (int i = 0; i < car_controls_with_buttons.Length; i++) {
				car_controls_with_buttons [i].SetActive (false);
			}
			for (int i = 0; i < car_controls_with_wheel.Length; i++) {
				car_controls_with_wheel [i].SetActive (false);
			}
			for (int i = 0; i < car_controls_with_tilt.Length; i++) {
				car_controls_with_tilt [i].SetActive (true);
			}
		} else {
			for (int i = 0; i < car_controls_with_wheel_gearBox.Length; i++) {
				car_controls_with_wheel_gearBox [i].SetActive (false);
			}
			for (int i = 0; i < car_controls_with_buttons_gearBox.Length; i++) {
				car_controls_with_buttons_gearBox [i].SetActive (false);
			}
			for (int i = 0; i < car_controls_with_tilt_gearBox.Length; i++) {
				car_controls_with_tilt_gearBox [i].SetActive (true);
			}
		}

		resumeButton();
	}

	public void wheelControls()
	{
		
		//uncheck buttons and tilt
		//check wheel

		if (MainMenuScene.isBeginnerMode) {
			for (int i = 0; i < car_controls_with_buttons.Length; i++) {
				car_controls_with_buttons [i].SetActive (false);
			}
			for (int i = 0; i < car_controls_with_tilt.Length; i++) {
				car_controls_with_tilt [i].SetActive (false);
			}
			for (int i = 0; i < car_controls_with_wheel.Length; i++) {
				car_controls_with_wheel [i].SetActive (true);
			}
		} else {
			for (int i = 0; i < car_controls_with_tilt_gearBox.Length; i++) {
				car_controls_with_tilt_gearBox [i].SetActive (false);
			}
			for (int i = 0; i < car_controls_with_buttons_gearBox.Length; i++) {
				car_controls_with_buttons_gearBox [i].SetActive (false);
			}
			for (int i = 0; i < car_controls_with_wheel_gearBox.Length; i++) {
				car_controls_with_wheel_gearBox [i].SetActive (true);
			}
		}

		resumeButton();
	}

	public void enableCarControl()
	{
		leftSteer.SetActive(true);
		rightSteer.SetActive(true);
		race.SetActive (true);
		reverse.SetActive(true);
	}

	public void disableCarControl()
	{
		
		leftSteer.SetActive(false);
		rightSteer.SetActive(false);
		race.SetActive (false);
		reverse.SetActive(false);
	}


	private void CreateTimer()
	{ 
		GameObject g = new GameObject("TimerGame");  
		t = g.AddComponent<Timer>();  
		int index = PlayerPrefs.GetInt ("currentLevel");
		Debug.Log ("time index = "+index);
		t.SetTimeDuration(timePerLevel[index]);  
		t.Start();  
	}

	private void GamePause() 
	{
		PauseDialoge.SetActive(true);
		Time.timeScale = 0.0f;
		isPaused = true;
	}

	private void RateUS()
	{
		if(PlayerPrefs.GetInt("rateus") < 2){
			
			PlayerPrefs.SetInt("rateus", PlayerPrefs.GetInt("rateus") + 1);
		}

		PlayerPrefs.SetInt("ad_flag",2);
	}


	private void NextButton()
	{
		Debug.Log("form new next button");
		int nextLevel = level_manager.Play_level + 1;
		Debug.Log ("next Level = "+nextLevel);
		PlayerPrefs.SetInt ("currentLevel", nextLevel);
		isRestartButton = true;
	
		Camera.main.GetComponent<AudioSource>().PlayOneShot (TouchSound);
		Application.LoadLevel (Application.loadedLevel);
	}


	private void MainMenuDialoge()
	{

		Time.timeScale =1;
		Application.LoadLevel(0);
	}

	private void ResumeGame()
	{
		PauseDialoge.SetActive(false);
		Time.timeScale = 1.0f;
		isPaused = false;

	}

	///////////Game Message Control//////
	public void GameOverMessage (int message)
	{ 
		Pausebutton.SetActive (false);
		GetComponent<AudioSource>().Stop ();

		if (message == 1) {
			
			StartCoroutine (TimesUp());
			isGameover = true;
			t.pause ();
			GetComponent<AudioSource>().PlayOneShot (Fail);
		} 
		if (message == 2) {
			StartCoroutine (GameComplete());
			isGameover = true;
			t.pause ();
			GetComponent<AudioSource>().PlayOneShot (Win);
		}
		if (message == 3) {
			StartCoroutine (gameFailed());
			isGameover = true;
			t.pause ();
			GetComponent<AudioSource>().PlayOneShot (Fail);
		}
          
	}



	IEnumerator TimesUp()
	{
		yield return new WaitForSeconds (1);
		if(PlayerPrefs.GetInt("RemoveAds")==0)
		{
			MoPubAds.showAd (MoPubAds._interstitialOnGpEndId); 
		}
		Debug.Log ("times Up");
		Gamedialoge.SetActive (true);
		Gamedialoge.gameObject.transform.GetChild (0).GetComponent<Image> ().sprite = timesUp;
		Nextbutton.SetActive (false);
		TimeScore.gameObject.SetActive(true);
		TimeScore.text = PlayerPrefs.GetInt ("time").ToString () + " Sec";

		MoneyScore.gameObject.SetActive(true);
		MoneyScore.text =PlayerPrefs.GetInt("Score").ToString();

		bestTime.text = "00 Sec";
		Time.timeScale = 0.0f;
	}


	IEnumerator GameComplete()
	{
		yield return new WaitForSeconds (3);
		if(PlayerPrefs.GetInt("RemoveAds")==0)
		{
			MoPubAds.showAd (MoPubAds._interstitialOnGpEndId); 
		}

		Gamedialoge.SetActive (true);
		Gamedialoge.gameObject.transform.GetChild (0).GetComponent<Image> ().sprite = levelComplete;
		t.pause ();
		int current_level_for_score = PlayerPrefs.GetInt ("currentLevel");
		if (PlayerPrefs.GetInt ("beginner_levels") <= PlayerPrefs.GetInt ("currentLevel") + 1) {
			
			PlayerPrefs.SetInt ("beginner_levels", PlayerPrefs.GetInt ("beginner_levels") + 1);
		}
		Debug.Log ("beginner level = "+PlayerPrefs.GetInt ("beginner_levels"));
		if (PlayerPrefs.GetInt ("currentLevel") < 9) {
			Nextbutton.SetActive (true);
		} else {
			Nextbutton.SetActive (false);
		}
		MoneyScore.gameObject.SetActive(true);
		int score = ScoreCalculate();
		MoneyScore.text =score.ToString();
		int time_current_level = PlayerPrefs.GetInt ("time");
		TimeScore.text = PlayerPrefs.GetInt ("time").ToString () + " Sec";
		bestTimeCalculator ();
		starCalculator (time_current_level, current_level_for_score);

		As.enabled = false;
		Time.timeScale = 0.0f;
	}

	public void starCalculator(int currentLevelTime,int currentLevel)
	{
		Debug.Log ("from star calc current level = "+currentLevel);
		Debug.Log ("from star calc current time = "+currentLevelTime);
		int timePerLevelVal;

		timePerLevelVal = timePerLevel [currentLevel] / 2;

		if (currentLevel < 10) {
			//i.e in beginner mode


			///if time hasnt crossed 1/2 of total given time
			if (currentLevelTime < timePerLevelVal) {

				timePerLevelVal = timePerLevelVal / 2;

				//if time hasnt crossed 1/4 of the total given time
				if (currentLevelTime < timePerLevelVal) {
					//when 3 stars needs to be calculated
					//if the level had stars less than 3 then replace with 3 else pass it 
					//store the number of stars for each level mentioned by the current level number
					if (PlayerPrefs.GetInt ("beginner_level" + currentLevel + "stars") <= 3) {

						PlayerPrefs.SetInt ("beginner_level" + currentLevel + "stars", 3);
					}


				} 

					//2 Stars to be calculated
				else {
					if (PlayerPrefs.GetInt ("beginner_level" + currentLevel + "stars") <= 2) {
						
						PlayerPrefs.SetInt ("beginner_level" + currentLevel + "stars", 2);
					}
				}

			} 
			//1 star to be calculated
			else {
				
				if (PlayerPrefs.GetInt ("beginner_level" + currentLevel + "stars") <= 1) {
					PlayerPrefs.SetInt ("beginner_level" + currentLevel + "stars", 1);
				}
			}
		}

		else {

			Debug.Log ("in advance mode");
			//if current time has met the 1/2 of total given time

			if (currentLevelTime < timePerLevelVal) {

				timePerLevelVal = timePerLevelVal / 2;

				//if time hasnt crossed 1/4th time
				if (currentLevelTime < timePerLevelVal) {

					//if the earlier secured stars are less, then replace with 3 else pass it 
					if (PlayerPrefs.GetInt ("advance_level" + (currentLevel-10) + "stars") <= 3) {
						
						PlayerPrefs.SetInt ("advance_level" + (currentLevel-10) + "stars", 3);
					}
					

				} 

					//current time not met the 1/4 of total given time
				else {
					//2 stars needs to be calculated

					if (PlayerPrefs.GetInt ("advance_level" + (currentLevel-10) + "stars") <= 2) {

						PlayerPrefs.SetInt ("advance_level" + (currentLevel-10) + "stars", 2);
					}
					

				}			

			} 

				//1 star needs to be calculated
			else {
				
				if (PlayerPrefs.GetInt ("advance_level" + (currentLevel-10) + "stars") <= 1) {

					PlayerPrefs.SetInt ("advance_level" + (currentLevel-10) + "stars", 1);
				}
				
			}		
			Debug.Log ("adnvace level val = "+ PlayerPrefs.GetInt ("advance_level" + (currentLevel-10) + "stars"));
		}
	}
		

	IEnumerator gameFailed()
	{
		yield return new WaitForSeconds (1);
		if (PlayerPrefs.GetInt ("RemoveAds") == 0) {
			
			MoPubAds.showAd (MoPubAds._interstitialOnGpEndId); 
		}

		t.pause ();
		Gamedialoge.SetActive (true);
		Gamedialoge.gameObject.transform.GetChild (0).GetComponent<Image> ().sprite = gameOver;
		Nextbutton.SetActive (false);
		MoneyScore.gameObject.SetActive(true);
		TimeScore.text = PlayerPrefs.GetInt ("time").ToString () + " Sec";
		MoneyScore.text =PlayerPrefs.GetInt("currentCash").ToString();
		bestTime.text = "00 Sec";

		As.enabled = false;

	}



	void calcScore(int n)
	{
		Debug.Log("n = "+n);
	}



	IEnumerator civilianHit()
	{
		yield return new WaitForSeconds (0.5f);
		MoPubAds.showAd (MoPubAds._interstitialOnGpEndId);

		t.pause ();
		Gamedialoge.SetActive (true);
		Nextbutton.SetActive (false);
		TimeScore.gameObject.SetActive(true);
		TimeScore.text = PlayerPrefs.GetInt ("time").ToString () + " Sec";
		MoneyScore.gameObject.SetActive(true);
		MoneyScore.text =PlayerPrefs.GetInt("Score").ToString();
		As.enabled = false; 
		Time.timeScale = 0.0f;
	}




	int ScoreCalculate()
	{
		int currentscore = PlayerPrefs.GetInt("Score") ;
		int score = currentscore + 1200;
		PlayerPrefs.SetInt("Score",score);
		return score;
	}

	////////////Game Message Control End//////////

	public void ShowDialoge(int missionNumber)
	{
		GetComponent<AudioSource> ().Stop ();
		isPaused = true;
		Pausebutton.SetActive (false);
		switch (missionNumber) {

		case 1:
			missionDialoug.SetActive (true);
			missionDialoug.GetComponent<Image> ().sprite = missions[0];
			Time.timeScale = 0.0f;

			break;

		case 2:

			missionDialoug.SetActive (true);
			missionDialoug.GetComponent<Image> ().sprite = missions[1];
			Time.timeScale = 0.0f;
			break;
		case 3:

			missionDialoug.SetActive (true);
			missionDialoug.GetComponent<Image> ().sprite = missions[2];
			Time.timeScale = 0.0f;
			break;
		case 4:

			missionDialoug.SetActive (true);
			missionDialoug.GetComponent<Image> ().sprite = missions[3];
			Time.timeScale = 0.0f;
			break;
		case 5:

			missionDialoug.SetActive (true);
			missionDialoug.GetComponent<Image> ().sprite = missions[4];
			Time.timeScale = 0.0f;
			break;
		case 6:

			missionDialoug.SetActive (true);
			missionDialoug.GetComponent<Image> ().sprite = missions[5];
			Time.timeScale = 0.0f;
			break;
		case 7:

			missionDialoug.SetActive (true);
			missionDialoug.GetComponent<Image> ().sprite = missions[6];
			Time.timeScale = 0.0f;
			break;
		case 8:

			missionDialoug.SetActive (true);
			missionDialoug.GetComponent<Image> ().sprite = missions[7];
			Time.timeScale = 0.0f;
			break;
		
		}
	}

	public void nextClickTaskComplete()
	{
		GetComponent<AudioSource> ().PlayOneShot (TouchSound);
		t.resume ();
		Gamedialoge.SetActive (false);
		Time.timeScale = 1;
		Pausebutton.SetActive (true);
		NextButton ();
	}


	public void restartButtonClickTaskComplete()
	{
		Gamedialoge.SetActive (false);
		Camera.main.GetComponent<AudioSource> ().PlayOneShot (TouchSound);
		GetComponent<AudioSource> ().PlayOneShot (TouchSound);
		RestartGame ();
	}
		
	private void RestartGame()
	{

		Time.timeScale =1;
		Pausebutton.SetActive(true);
		PauseDialoge.SetActive(false);
		int level = PlayerPrefs.GetInt("currentLevel");
		Debug.Log ("current Level = "+level);
		isRestartButton = true;
		Application.LoadLevel (Application.loadedLevel);
	}

	public void menuButtonTaskComplete()
	{
		Constants.gamepause = true;

		Camera.main.GetComponent<AudioSource> ().PlayOneShot (TouchSound);
		RateUS ();
		MainMenuDialoge();
	}

	public void restartButtonPause()
	{
		Camera.main.GetComponent<AudioSource> ().PlayOneShot (TouchSound);
		if (PlayerPrefs.GetInt ("RemoveAds") == 0) {
			MoPubAds.showAd (MoPubAds._interstitialOnPause);
		}
		RestartGame ();
		GetComponent<AudioSource> ().PlayOneShot (TouchSound);
	}

	public void resumeButton()
	{
		Camera.main.GetComponent<AudioSource> ().PlayOneShot (TouchSound);
	
		ResumeGame ();
		Pausebutton.SetActive(true);
		GetComponent<AudioSource> ().PlayOneShot (TouchSound);
		Camera.main.GetComponent<AudioSource> ().enabled = true;
	}

	public void menuPauseDialogue()
	{
		if (PlayerPrefs.GetInt ("RemoveAds") == 0) {
			MoPubAds.showAd (MoPubAds._interstitialOnPauseReturn);
		}
		RateUS ();
		MainMenuDialoge();
		GetComponent<AudioSource> ().PlayOneShot (TouchSound);
	}

	public void pauseButtonClick()
	{
		Debug.Log("pause button");
		Pausebutton.SetActive(false);
		Camera.main.GetComponent<AudioSource>().PlayOneShot (TouchSound);
		GamePause();
	
	}

	public void missionOkButton()
	{
		Camera.main.GetComponent<AudioSource>().PlayOneShot (TouchSound);
		GetComponent<AudioSource> ().Play ();
		Pausebutton.SetActive (true);
		Time.timeScale = 1.0f;
		missionDialoug.SetActive (false);
		isPaused = false;
	}


	public void bestTimeCalculator()
	{
		int time = PlayerPrefs.GetInt ("time");
		Debug.Log ("time spent = "+time);
		Debug.Log ("best time = "+PlayerPrefs.GetInt ("best0"));

		int currentLevel = PlayerPrefs.GetInt("currentLevel");
		if (currentLevel == 0) 
		{
			if (PlayerPrefs.GetInt ("best0", 0) == 0) {
			
				Debug.Log ("from 0 start");
				PlayerPrefs.SetInt ("best0", time);
				bestTime.text = PlayerPrefs.GetInt ("best0").ToString () + " sec";
			}
			if (time < PlayerPrefs.GetInt ("best0")) 
			{
			
				Debug.Log ("from 2 start");
				PlayerPrefs.SetInt ("best0", time);
				bestTime.text = PlayerPrefs.GetInt ("best0").ToString () + " sec";
			} 
			else 
			{
				bestTime.text = PlayerPrefs.GetInt ("best0").ToString () + " sec";
			}
		}
		else if (currentLevel == 1)
		{
			if (PlayerPrefs.GetInt ("best1", 0) == 0) {
				PlayerPrefs.SetInt ("best1", time);
				bestTime.text = PlayerPrefs.GetInt ("best1").ToString () + " sec";
			}
			if (time < PlayerPrefs.GetInt ("best1"))
			{
				PlayerPrefs.SetInt ("best1", time);
				bestTime.text = PlayerPrefs.GetInt ("best1").ToString () + " sec";
			} 
			else
			{
				bestTime.text = PlayerPrefs.GetInt ("best1").ToString () + " sec";
			}
		}
		else if (currentLevel == 2)
		{
			if (PlayerPrefs.GetInt ("best2", 0) == 0) {
				PlayerPrefs.SetInt ("best2", time);
				bestTime.text = PlayerPrefs.GetInt ("best2").ToString () + " sec";
			}
			if (time < PlayerPrefs.GetInt ("best2"))
			{
				PlayerPrefs.SetInt ("best2", time);
				bestTime.text = PlayerPrefs.GetInt ("best2").ToString () + " sec";
			} 
			else
			{
				bestTime.text = PlayerPrefs.GetInt ("best2").ToString () + " sec";
			}
		}
		else if (currentLevel == 3)
		{
			if (PlayerPrefs.GetInt ("best3", 0) == 0) {
				PlayerPrefs.SetInt ("best3", time);
				bestTime.text = PlayerPrefs.GetInt ("best3").ToString () + " sec";
			}
			if (time < PlayerPrefs.GetInt ("best3")) 
			{
				PlayerPrefs.SetInt ("best3", time);
				bestTime.text = PlayerPrefs.GetInt ("best3").ToString () + " sec";
			}
			else
			{
				bestTime.text = PlayerPrefs.GetInt ("best3").ToString () + " sec";
			}
		}
		else if (currentLevel == 4)
		{
			if (PlayerPrefs.GetInt ("best4", 0) == 0) {
				PlayerPrefs.SetInt ("best4", time);
				bestTime.text = PlayerPrefs.GetInt ("best4").ToString () + " SEC";
			}
			if (time < PlayerPrefs.GetInt ("best4"))
			{
				PlayerPrefs.SetInt ("best4", time);
				bestTime.text = PlayerPrefs.GetInt ("best4").ToString () + " SEC";
			}
			else
			{
				bestTime.text = PlayerPrefs.GetInt ("best4").ToString () + " SEC";
			}
		}
		else if (currentLevel == 5)
		{
			if (PlayerPrefs.GetInt ("best5", 0) == 0) {
				PlayerPrefs.SetInt ("best5", time);
				bestTime.text = PlayerPrefs.GetInt ("best5").ToString () + " SEC";
			}
			if (time < PlayerPrefs.GetInt ("best5"))
			{
				PlayerPrefs.SetInt ("best5", time);
				bestTime.text = PlayerPrefs.GetInt ("best5").ToString () + " SEC";
			}
			else
			{
				bestTime.text = PlayerPrefs.GetInt ("best5").ToString () + " SEC";
			}
		}
		else if (currentLevel == 6)
		{
			if (PlayerPrefs.GetInt ("best6", 0) == 0) {
				PlayerPrefs.SetInt ("best6", time);
				bestTime.text = PlayerPrefs.GetInt ("best6").ToString () + " SEC";
			}
			if (time < PlayerPrefs.GetInt ("best6")) 
			{
				PlayerPrefs.SetInt ("best6", time);
				bestTime.text = PlayerPrefs.GetInt ("best6").ToString () + " SEC";
			}
			else
			{
				bestTime.text = PlayerPrefs.GetInt ("best6").ToString () + " SEC";
			}
		}
		else if (currentLevel == 7)
		{
			if (PlayerPrefs.GetInt ("best7", 0) == 0) {
				PlayerPrefs.SetInt ("best7", time);
				bestTime.text = PlayerPrefs.GetInt ("best7").ToString () + " SEC";
			}
			if (time < PlayerPrefs.GetInt ("best7")) 
			{
				PlayerPrefs.SetInt ("best7", time);
				bestTime.text = PlayerPrefs.GetInt ("best7").ToString () + " SEC";
			}
			else
			{
				bestTime.text = PlayerPrefs.GetInt ("best7").ToString () + " SEC";
			}
		}
		else if (currentLevel == 8)
		{
			if (PlayerPrefs.GetInt ("best8", 0) == 0) {
				PlayerPrefs.SetInt ("best8", time);
				bestTime.text = PlayerPrefs.GetInt ("best8").ToString () + " SEC";
			}
			if (time < PlayerPrefs.GetInt ("best8")) 
			{
				PlayerPrefs.SetInt ("best8", time);
				bestTime.text = PlayerPrefs.GetInt ("best8").ToString () + " SEC";
			}
			else
			{
				bestTime.text = PlayerPrefs.GetInt ("best8").ToString () + " SEC";
			}
		}
		else if (currentLevel == 9)
		{
			if (PlayerPrefs.GetInt ("best9", 0) == 0) {
				PlayerPrefs.SetInt ("best9", time);
				bestTime.text = PlayerPrefs.GetInt ("best9").ToString () + " SEC";
			}
			if (time < PlayerPrefs.GetInt ("best9")) 
			{
				PlayerPrefs.SetInt ("best9", time);
				bestTime.text = PlayerPrefs.GetInt ("best9").ToString () + " SEC";
			}
			else
			{
				bestTime.text = PlayerPrefs.GetInt ("best9").ToString () + " SEC";
			}
		}
		else if (currentLevel == 10)
		{
			if (PlayerPrefs.GetInt ("best10", 0) == 0) 
			{
				PlayerPrefs.SetInt ("best10", time);
				bestTime.text = PlayerPrefs.GetInt ("best10").ToString () + " SEC";
			}
			if (time < PlayerPrefs.GetInt ("best10")) 
			{
				PlayerPrefs.SetInt ("best10", time);
				bestTime.text = PlayerPrefs.GetInt ("best10").ToString () + " SEC";
			}
			else
			{
				bestTime.text = PlayerPrefs.GetInt ("best10").ToString () + " SEC";
			}
		}
		else if (currentLevel == 11)
		{
			if (PlayerPrefs.GetInt ("best11", 0) == 0) {
				PlayerPrefs.SetInt ("best11", time);
				bestTime.text = PlayerPrefs.GetInt ("best11").ToString () + " SEC";
			}
			if (time < PlayerPrefs.GetInt ("best11")) 
			{
				PlayerPrefs.SetInt ("best11", time);
				bestTime.text = PlayerPrefs.GetInt ("best11").ToString () + " SEC";
			}
			else
			{
				bestTime.text = PlayerPrefs.GetInt ("best11").ToString () + " SEC";
			}
		}
		else if (currentLevel == 12)
		{
			if (PlayerPrefs.GetInt ("best12", 0) == 0) {
				PlayerPrefs.SetInt ("best12", time);
				bestTime.text = PlayerPrefs.GetInt ("best12").ToString () + " SEC";
			}
			if (time < PlayerPrefs.GetInt ("best12")) 
			{
				PlayerPrefs.SetInt ("best12", time);
				bestTime.text = PlayerPrefs.GetInt ("best12").ToString () + " SEC";
			}
			else
			{
				bestTime.text = PlayerPrefs.GetInt ("best12").ToString () + " SEC";
			}
		}
		else if (currentLevel == 13)
		{
			if (PlayerPrefs.GetInt ("best13", 0) == 0) {
				PlayerPrefs.SetInt ("best13", time);
				bestTime.text = PlayerPrefs.GetInt ("best13").ToString () + " SEC";
			}
			if (time < PlayerPrefs.GetInt ("best13")) 
			{
				PlayerPrefs.SetInt ("best13", time);
				bestTime.text = PlayerPrefs.GetInt ("best13").ToString () + " SEC";
			}
			else
			{
				bestTime.text = PlayerPrefs.GetInt ("best13").ToString () + " SEC";
			}
		}
		else if (currentLevel == 14)
		{
			if (PlayerPrefs.GetInt ("best14", 0) == 0) {
				PlayerPrefs.SetInt ("best14", time);
				bestTime.text = PlayerPrefs.GetInt ("best14").ToString () + " SEC";
			}
			if (time < PlayerPrefs.GetInt ("best14")) 
			{
				PlayerPrefs.SetInt ("best14", time);
				bestTime.text = PlayerPrefs.GetInt ("best14").ToString () + " SEC";
			}
			else
			{
				bestTime.text = PlayerPrefs.GetInt ("best14").ToString () + " SEC";
			}
		}
		else if (currentLevel == 15)
		{
			if (PlayerPrefs.GetInt ("best15", 0) == 0) {
				PlayerPrefs.SetInt ("best15", time);
				bestTime.text = PlayerPrefs.GetInt ("best15").ToString () + " SEC";
			}
			if (time < PlayerPrefs.GetInt ("best15")) 
			{
				PlayerPrefs.SetInt ("best15", time);
				bestTime.text = PlayerPrefs.GetInt ("best15").ToString () + " SEC";
			}
			else
			{
				bestTime.text = PlayerPrefs.GetInt ("best15").ToString () + " SEC";
			}
		}
		else if (currentLevel == 16)
		{
			if (PlayerPrefs.GetInt ("best16", 0) == 0) {
				PlayerPrefs.SetInt ("best16", time);
				bestTime.text = PlayerPrefs.GetInt ("best16").ToString () + " SEC";
			}
			if (time < PlayerPrefs.GetInt ("best16")) 
			{
				PlayerPrefs.SetInt ("best16", time);
				bestTime.text = PlayerPrefs.GetInt ("best16").ToString () + " SEC";
			}
			else
			{
				bestTime.text = PlayerPrefs.GetInt ("best16").ToString () + " SEC";
			}
		}
		else if (currentLevel == 17)
		{
			if (PlayerPrefs.GetInt ("best17", 0) == 0) {
				PlayerPrefs.SetInt ("best17", time);
				bestTime.text = PlayerPrefs.GetInt ("best17").ToString () + " SEC";
			}
			if (time < PlayerPrefs.GetInt ("best17")) 
			{
				PlayerPrefs.SetInt ("best17", time);
				bestTime.text = PlayerPrefs.GetInt ("best17").ToString () + " SEC";
			}
			else
			{
				bestTime.text = PlayerPrefs.GetInt ("best17").ToString () + " SEC";
			}
		}
		else if (currentLevel ==18)
		{
			if (PlayerPrefs.GetInt ("best18", 0) == 0) {
				PlayerPrefs.SetInt ("best18", time);
				bestTime.text = PlayerPrefs.GetInt ("best18").ToString () +" SEC";
			}
			if (time < PlayerPrefs.GetInt ("best18")) 
			{
				PlayerPrefs.SetInt ("best18", time);
				bestTime.text = PlayerPrefs.GetInt ("best18").ToString () +" SEC";
			}
			else
			{
				bestTime.text = PlayerPrefs.GetInt ("best18").ToString () +" SEC";
			}
		}
		else if (currentLevel == 19)
		{
			if (PlayerPrefs.GetInt ("best19", 0) == 0) {
				PlayerPrefs.SetInt ("best19", time);
				bestTime.text = PlayerPrefs.GetInt ("best19").ToString () +" SEC";
			}
			if (time < PlayerPrefs.GetInt ("best19")) 
			{
				PlayerPrefs.SetInt ("best19", time);
				bestTime.text = PlayerPrefs.GetInt ("best19").ToString () + " SEC";
			}
			else
			{
				bestTime.text = PlayerPrefs.GetInt ("best19").ToString () +" SEC";
			}
		}
		else if (currentLevel == 20)
		{
			if (PlayerPrefs.GetInt ("best20", 0) == 0) {
				PlayerPrefs.SetInt ("best20", time);
				bestTime.text = PlayerPrefs.GetInt ("best20").ToString () + " SEC";
			}
			if (time < PlayerPrefs.GetInt ("best20")) 
			{
				PlayerPrefs.SetInt ("best20", time);
				bestTime.text = PlayerPrefs.GetInt ("best20").ToString () +" SEC";
			}
			else
			{
				bestTime.text = PlayerPrefs.GetInt ("best20").ToString () + " SEC";
			}
		}
	}

	public void cameraButtonPressed()
	{
		
		if (isDashBoard)
		{
			//set dash board on
			dashBoard.SetActive (true);
			//hide / set off the camera locations
			camera_location_buttons.SetActive(false);
			//switch to dash board mode
			Camera.main.GetComponent<UnityStandardAssets.Utility.SmoothFollow> ().target = GameObject.Find ("camPosition").transform;
			right_cam.SetActive(true);
			left_cam.SetActive(true);

			//disable all controls
			disableAllControls();
			//switch to wheel control
			wheelControls ();
			isInnerView = true;
			isDashBoard = false;
			camera_location_buttons.GetComponent<Camera_locations>().camera_location(1);
		} 
		else 
		{
			//remvoe or hide the dash board
			dashBoard.SetActive(false);
			//set the camera locations to active to allow for cameral location change
			camera_location_buttons.SetActive(true);

			camera_location_buttons.GetComponent<Camera_locations>().camera_location(1);

			//set the current car camera location back to car
			Camera.main.GetComponent<UnityStandardAssets.Utility.SmoothFollow> ().target = GameObject.Find ("camPosition").gameObject.transform.parent.transform;
			//hide the buttons for left and right camera
			right_cam.SetActive(false);
			left_cam.SetActive(false);
			back_cam.SetActive(false);
			//switch to buttons controls
			disableAllControls();
			buttonsControls ();
				isInnerView = false;
				isDashBoard = true;
		}
				
	}

	public void rewindFunctionality(string name)
	{
		switch(name)
		{
		case "Play":
			GameObject.FindGameObjectWithTag ("User").GetComponent<EVP.VehicleController> ().brakeInput = 1;
			RewindManager.UnfreezeAll ();
			RewindManager.StopRewind ();
			GameObject.FindGameObjectWithTag ("User").GetComponent<EVP.VehicleController> ().brakeInput = 0;
			//set the control button back to its orignal form
			car_Controls.SetActive (true);


			break;
		case "Rewind":
			RewindManager.UnfreezeAll ();
			RewindManager.StartRewind ();
			break;
		case "Freeze":
			RewindManager.StopRewind ();
			RewindManager.FreezeAll ();
			//instead of pause have play enabled only where when clicked play all the controls will be restored
			doRewind_Button.SetActive (false);
			play_Rewind.SetActive (true);
			break;
		case "CancelPlay" :
			
			//this is to resume the game when the dialoge menu for rewind pausegame cancel option is clicked
			play_Rewind.SetActive (false);
			Pausebutton.SetActive (true);
			//start the shield clock
			shield_clock.SetActive (true);
			shieldImage.gameObject.SetActive (true);
			isShield = true;
			isShieldOver = false;
			break;


		}
	}
}
