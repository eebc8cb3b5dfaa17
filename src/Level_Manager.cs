/*
 * Shows one level and one player car in the gameplay scene and points every control script at that
 * level's vehicle. On a restart it reuses the zero-based level saved under currentLevel. Otherwise
 * it takes the one-based levelselected from the selection screen, subtracts one and saves the
 * result, so choosing level 3 activates levels[2]. The car index comes from the activeCar
 * preference.
 */
using UnityEngine;

public class Level_Manager : MonoBehaviour {
    
    // Class varibles
    [HideInInspector]
    public int Play_level;
    public GameObject[] User_Cars;
    public GameObject[] levels;
    

    //Controls Script inside mobile control
    public AcceleratewithHandBrake handBrake_Control;

    public AcceleratewithHandBrake tilt_control_without_gear;
    public AccelerateControl gear_Control;
    public AccelerateControl tilt_control_gearBox;
    public Tilt_Steer tilt_Move_Steer;
    public GameObject button_Steer;
    public EnableSteer wheel_Steer;

    //Camera Script
    private UnityStandardAssets.Utility.SmoothFollow main_Camera;



    int curren_level;

    //Scene Initialization
    void Awake()
    {

    }
    
    // Use this for initialization
    public void Start() {
        main_Camera = Camera.main.GetComponent<UnityStandardAssets.Utility.SmoothFollow>();

        // The restart flag is cleared after use, so the next fresh load reads the selection
        // screen's choice again.
        if (GameController.isRestartButton) {
            curren_level =PlayerPrefs.GetInt("currentLevel");
            activatingLevels(curren_level);
            GameController.isRestartButton = false;
            Debug.Log("from level restart and next");
        }
        else
        {
            Play_level = LevelSelectionSceneScriptLatest.levelselected;
            curren_level = Play_level - 1;

            PlayerPrefs.SetInt("currentLevel", curren_level);

            Debug.Log("current lever from level manager  "+ PlayerPrefs.GetInt("currentLevel"));

            Debug.Log("from else part of manager");
            Debug.Log("current level " + curren_level);
            activatingLevels(curren_level);
        }
        activatingPlayerCars(PlayerPrefs.GetInt("activeCar"));
	}

    void shiftControlsforLevel(int j)
    {
        // Each level's first child is taken as its vehicle, so all six control scripts drive the
        // same object.
        handBrake_Control.Vehicle = levels[j].transform.GetChild(0).gameObject;
        gear_Control.Vehicle = levels[j].transform.GetChild(0).gameObject;
        tilt_Move_Steer.vehicle = levels[j].transform.GetChild(0).gameObject;
        wheel_Steer.Vehicle = levels[j].transform.GetChild(0).gameObject;

        tilt_control_without_gear.Vehicle = levels[j].transform.GetChild(0).gameObject;
        tilt_control_gearBox.Vehicle = levels[j].transform.GetChild(0).gameObject;

       
    }
	

    public void activatingLevels(int index) {
        Play_level = index;

        // Levels before the chosen index are hidden, and the loop stops at that index. Levels
        // after it keep whatever active state they had in the scene.
        for (int i = 0; i < levels.Length; i++) {
            if (i == Play_level)
            {
                levels[i].SetActive(true);
                break;
            }
            else
            {
                levels[i].SetActive(false);
            }
        }
        shiftControlsforLevel(index);
    }
    public void activatingPlayerCars(int index)
    {
        for (int i = 0; i < User_Cars.Length; i++) {
            User_Cars[i].SetActive(i == index);
        }
    }
}
