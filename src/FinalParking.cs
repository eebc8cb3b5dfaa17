/*
 * Trigger zone that decides what happens when the car tagged User enters and stays parked. Entry
 * is allowed in a paint-tagged zone, or once the parent CheckPointManager has reached its last
 * checkpoint; otherwise a warning shows for about three seconds. Update accumulates time while
 * parking_limit, which is set from outside, is at least 130. After 0.1 seconds it either opens the
 * paint menu or, on a paint level, freezes the car and reports level completion once.
 */
using UnityEngine;

public class FinalParking : MonoBehaviour {

    public  bool is_coupeCar;
	public float parking_limit;
	public  GameObject parking_Bar;
	public  GameObject warning_message1;
    CheckPointManager check_Point_Manager;
	 
	public  GameObject warning_message2;
	public CarCollision car_collision;


    public GameObject[] car_colors;
    public GameObject[] disabled_controls;
    public int self;
    public bool is_enable;
    public bool firstEntrance;
    public GameObject paint_dialogue;
    public  bool Helper_Enable;
	public float parked_in_Timer; 
    GameController gc;
    [HideInInspector]
    public bool isLevelComplete;
    public  bool is_paint_level;
	bool start_timer= false;
	float timer = 0;
    public bool Enable_Enter;
    void Start ()
    {

        start_timer = false;
		timer=0;
        // The zone must sit under the object holding CheckPointManager; if that component is
        // missing, the entry check in OnTriggerEnter throws.
        check_Point_Manager =gameObject.transform.parent.GetComponent<CheckPointManager>();
        parked_in_Timer = 0;
        gc = GameObject.Find("gameController").GetComponent<GameController>();
      
        car_collision = GameObject.FindGameObjectWithTag("User").GetComponent<CarCollision>();
    }
	void OnTriggerEnter(Collider other) {
        if (other.CompareTag("User"))
        {
            if(gameObject.tag=="paint")
            {
                // everthing is fine
                Enable_Enter  =true; 
                

            }
           else if (check_Point_Manager.currentCheckPoint == check_Point_Manager.checkPoints.Length-1)
            {
                // everthing is fine
                Enable_Enter = true;

            }
            else
            {
                warning_message1.SetActive(true);
				// Re-entering while the warning is up does not reset timer, so the warning still
				// closes three seconds after the first entry.
				start_timer=true;
                
            }
        }


    }
    void OnTriggerExit(Collider other) {
		if (other.CompareTag ("User")) {
			Debug.Log ("Exiting Main Collider");
			parking_Bar.SetActive (false);
            firstEntrance = false;
            Helper_Enable = false;
        }
    }
    void Update ()
    {
		if(start_timer)
			{
			timer+=Time.deltaTime;
			}
        if(parking_limit>=130)
        {
            parked_in_Timer += Time.deltaTime;
        }
		// parked_in_Timer is never reset here, so once past 0.1 seconds this block runs every
		// frame; the is_paint and isLevelComplete flags keep each branch to a single pass.
		if(parked_in_Timer>=0.1f)
        {
            Debug.Log("Parked Successfully");
            
            if(car_collision.is_paint)
            {

                GameObject.FindGameObjectWithTag("User").GetComponent<Rigidbody>().isKinematic = true;
                Debug.Log("in car collision update");
                for (int i = 0; i < car_colors.Length; i++)
                {
                    car_colors[i].SetActive(true);

                }
                for (int j = 0; j < disabled_controls.Length; j++)
                {

                    disabled_controls[j].SetActive(false);
                }
                car_collision.is_paint = false;
                if (GameObject.Find("parkSlider"))
                {
                    GameObject.Find("parkSlider").SetActive(false);
                }
                paint_dialogue.SetActive(true);
                Debug.Log("Car painted");
                // Deactivating the zone stops later Update calls, but the rest of this frame's
                // Update still runs.
                this.gameObject.SetActive(false);



            }

            if (is_paint_level && !isLevelComplete)
            {
                GameObject.FindGameObjectWithTag("User").GetComponent<Rigidbody>().isKinematic = true;
                GameObject.Find("Main Camera").GetComponent<UnityStandardAssets.Utility.SmoothFollow>().enabled = false;
                // Smooth follow is turned off; the orbit camera is left off in the inner view and
                // switched on otherwise.
                if (GameObject.Find("gameController").GetComponent<GameController>().isInnerView)
                {
                    GameObject.Find("Main Camera").GetComponent<RotateAroundCamera>().enabled = false;
                }
                else
                {

                    GameObject.Find("Main Camera").GetComponent<RotateAroundCamera>().enabled = true;
                }
                gc.GameOverMessage(2);
                isLevelComplete = true;
            }

        }
		// Hides the wrong-entry warning once about three seconds have passed and clears the
		// countdown for the next entry.
		if(timer>=3)
		{
			start_timer = false;
			warning_message1.SetActive(false);
			timer=0;
		}
 


	}


}
