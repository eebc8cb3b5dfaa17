/*
 * While helpers are enabled, adds 10 to the parent's parking_limit when the User enters this
 * trigger and subtracts 10 on exit. A car inside two helpers adds 20.
 */
using UnityEngine;

public class ParkHelper : MonoBehaviour {

    FinalParking limit_boss;
	// Use this for initialization
	void Start () {
        limit_boss = transform.parent.GetComponent<FinalParking>();
	
	}
    void OnTriggerEnter(Collider other)
    {

        if (other.CompareTag("User") && limit_boss.Helper_Enable)
        {
            limit_boss.parking_limit += 10f;
        }
    }
    void OnTriggerExit(Collider other)
    {   
        if(  other.CompareTag("User") && limit_boss.Helper_Enable)
        {
            limit_boss.parking_limit -= 10f;
        }
    }
	// Update is called once per frame
	void Update () {
	
	}
}
