using UnityEngine;

public class Tilt_Steer : MonoBehaviour {

    // Use this for initialization
    public GameObject vehicle;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // Device tilt x, scaled by 1.2. The vehicle must carry an EVP VehicleController.
        vehicle.GetComponent<EVP.VehicleController>().steerInput =Input.acceleration.x*1.2f;


	
	}
}
