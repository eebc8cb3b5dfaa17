using UnityEngine;

public class Timer : MonoBehaviour {

    double start = -1;
	double startTime = -1;
	double seconds = -1;
	
	double start_paused_seconds = -1f;
	double paused_seconds = -1f;
    bool isStarted;
    bool isPaused;
    float timeDelay;

    GameObject TimeForDisplay;
    UnityEngine.UI.Text TM;
    int level_Timer;

    /// <summary>
    /// Restarts counting from now and clears the pause bookkeeping. Increment calls this when
    /// start passes the current time.
    /// </summary>
    public void reset() {
		isStarted = false;
		start_paused_seconds = 0;
		paused_seconds = 0;
		isPaused = false;
		start = Time.timeSinceLevelLoad;
		startTime = 0;
	}
	// Update is called once per frame
	void Update ()
	{
		// Toggle runs first so that seconds is fresh for the display below. It fires once per
		// timeDelay, which stays 0 until SetTimeDuration runs, so it then fires on every unpaused
		// frame.
		if (Toggle()) {
            PlayerPrefs.SetInt("time", (int)seconds);
            GameObject.Find("gameController").GetComponent<GameController>().GameOverMessage(1);
		}
        if (!isPaused && !GameController.isGameover)
        {
            // Shows remaining seconds: a 60 s limit with 15 elapsed shows 45. level_Timer must be
            // a valid index into timePerLevel.
            TM.text = (GameController.timePerLevel[level_Timer] - (int)seconds).ToString();
            PlayerPrefs.SetInt("time", (int)seconds);
        }
}
    public void Start() {
        TimeForDisplay =GameObject.Find("TimerDisplay");
        TM = TimeForDisplay.GetComponent<UnityEngine.UI.Text>();
        TM.color = Color.white;
        reset();
        startTime = 0;
        start = Time.timeSinceLevelLoad;
        isStarted = true;
        isPaused = false;
        level_Timer = PlayerPrefs.GetInt("currentLevel");
        Debug.Log("level timer from timer = " + level_Timer);

   }
	
	public void pause(){
		start_paused_seconds = Time.timeSinceLevelLoad;
		isPaused = true;
	}
	public void resume(){
		isPaused=false;
		Debug.Log("Resume Called");
		// Pauses accumulate: two 3 s pauses make paused_seconds 6, which is subtracted from every
		// elapsed reading.
		paused_seconds += Time.timeSinceLevelLoad - start_paused_seconds;
	}

    public void SetTimeDuration(float t)
    {

        Debug.Log("receivig value = "+t);
        timeDelay = t;
    }
	
    /// <summary>
    /// A later start means less elapsed time. Pushing start past the current time resets the timer
    /// instead of giving negative elapsed time; Decrement stops start at the level's load.
    /// </summary>
    public void Increment(float t){
		start = start + t;
		if (start > Time.timeSinceLevelLoad) {
			reset();
		}
	}
    public void Decrement(float t)
    {
        start = start - t;
        if (start < 0)
        {
            start = 0;
        }
    }
	
	public int GetElapsedTime() {
		if (!isPaused) {
			seconds = (Time.timeSinceLevelLoad - start) - paused_seconds;
			return (int)seconds;
		}
		return (int)seconds;
	}
	
    
    public float GetElapsedSeconds(){
		if (!isPaused) {
			seconds = (Time.timeSinceLevelLoad - start) - paused_seconds;
			return (float)seconds;
		}
		return (float)seconds;
	}

	public bool Toggle(){
		if (!isPaused) {
			seconds = (Time.timeSinceLevelLoad - start) - paused_seconds;
			if(seconds - startTime >= timeDelay ){
				startTime =seconds;
				return true;
			}else{
				return false;
			}
		}else{
			return false;
		}
	}
}
