using UnityEngine;

public class LevelSelection : MonoBehaviour {
    int level;
    int allowed_level;
    public static int current_level;
    public int level_index;
	// Use this for initialization
	void Start () {
        level = PlayerPrefs.GetInt("beginner_levels", 1);
        current_level = level;
        allowed_level = level;
	}
    public void LevelButtons(int j)
    {
        level_index = j;
    }
    public void SelectButton()
    {
       
        // Indices up to the saved "beginner_levels" progress (1 when unset) load scene 2. Higher
        // ones only log, and this scene stays.
        if(level_index <= level)
        {
            current_level = level_index;
            LevelSelectionSceneScriptLatest.levelselected = level_index;
            Debug.Log("Play Level from LevelSelection" + level);
            Application.LoadLevel(2);
        }
        else
        {
            Debug.Log("Level is locked");
        }
    }
	// Update is called once per frame
	void Update () {
	}
}
