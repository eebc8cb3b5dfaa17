/*
 * Shows the parent parking spot's second warning when the User first enters this trigger while
 * entry is enabled. Setting firstEntrance stops it repeating. Update adds frame time until it
 * reaches 2 seconds, then hides the message and resets.
 */
using UnityEngine;

public class ParkControl : MonoBehaviour {

    FinalParking Last_parking;
    private bool start_timer;
    private float timer;
    // Use this for initialization
	void Start () {
        timer = 0;
        start_timer = false;
        Last_parking = gameObject.transform.parent.GetComponent<FinalParking>();
	}
    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("User") && Last_parking.Enable_Enter && Last_parking.firstEntrance == false)
        {
            Last_parking.firstEntrance = true;
            start_timer = true;
            Last_parking.warning_message2.SetActive(true);
        }
    }
    // Update is called once per frame
    void Update()
    {
        if (start_timer)
        {
            timer += Time.deltaTime;
        } 

        if (timer >= 2.0)
        {
            start_timer = false;
            timer = 0;
            Last_parking.warning_message2.SetActive(false);
        }
        
    }
}
