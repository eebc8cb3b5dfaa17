using UnityEngine;

public class EnableSteer : MonoBehaviour {

	private SteeringWheel steering;
	public GameObject Vehicle;
	// Use this for initialization
	void Start () {
		steering=this.GetComponent<SteeringWheel> ();

	}	
	// Update is called once per frame
	void Update () {
		// Copies the wheel's clamped value into the vehicle each frame; Vehicle must carry an
		// EVP.VehicleController.
		Vehicle.GetComponent<EVP.VehicleController> ().steerInput = steering.GetClampedValue ();
	}

}
