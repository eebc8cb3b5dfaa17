/*
 * Maps UI controls to an EVP.VehicleController on Vehicle, with a hand brake in place of a gear
 * toggle. Reverse applies negative throttle and moves the view behind the car: the back camera in
 * inner view, otherwise camera preset 4. reverseRelesased returns to preset 1, and
 * Remove_Acceleration hides the back camera. gc and backCam come from name lookups in Start, so
 * Reverse needs Start to have run first.
 */
using UnityEngine;
using UnityEngine.UI;

public class AcceleratewithHandBrake : MonoBehaviour
{
	public GameObject Vehicle;
	public Button handBrake_button;
	SteeringWheel steering;
	public Sprite handBrake_sprite;
	public Camera_locations cl;
	private GameController gc;
	private GameObject backCam;

	void Start ()
	{
		gc = GameObject.Find ("gameController").GetComponent<GameController> ();
		backCam = GameObject.Find ("backCam");
	}

	void Update ()
	{
	}

	/// <summary>
	/// Only f == 1 engages, showing the sprite, applying full handbrake input and lighting
	/// backLights if that child exists; any other value, such as 0 or 2, releases all three.
	/// </summary>
	public void HandBrake (int f)
	{
		if (f == 1) {
			handBrake_button.image.overrideSprite = handBrake_sprite;
			Vehicle.GetComponent<EVP.VehicleController> ().handbrakeInput = 1f;
			if (Vehicle.transform.FindChild ("backLights")) {
				Vehicle.transform.FindChild ("backLights").gameObject.SetActive (true);
			}
		} else {
			handBrake_button.image.overrideSprite = null;
			Vehicle.GetComponent<EVP.VehicleController> ().handbrakeInput = 0f;
			if (Vehicle.transform.FindChild ("backLights")) {
				Vehicle.transform.FindChild ("backLights").gameObject.SetActive (false);
			}
		}
	}

	public void Accelerate ()
	{
		Vehicle.GetComponent<EVP.VehicleController> ().throttleInput = 1f;
	}

	public void Remove_Acceleration ()
	{
		Vehicle.GetComponent<EVP.VehicleController> ().throttleInput = 0f;
		backCam.SetActive (false);
	}

	public void Remove_Brake ()
	{
		Vehicle.GetComponent<EVP.VehicleController> ().brakeInput = 0f;
		if (Vehicle.transform.FindChild ("backLights")) {
			Vehicle.transform.FindChild ("backLights").gameObject.SetActive (false);
		}
	}

	public void Reverse ()
	{
		Vehicle.GetComponent<EVP.VehicleController> ().brakeInput = 1f;
		Vehicle.GetComponent<EVP.VehicleController> ().brakeInput = 0f;
		Vehicle.GetComponent<EVP.VehicleController> ().throttleInput = -1f;
		if (gc.isInnerView) {
			backCam.SetActive (true);
		} else {
			cl.camera_location (4);
		}
	}

	public void reverseRelesased ()
	{
		cl.camera_location (1);
	}

	public void Right ()
	{
		Vehicle.GetComponent<EVP.VehicleController> ().steerInput = 1f;
	}

	public void Left ()
	{
		Vehicle.GetComponent<EVP.VehicleController> ().steerInput = -1f;
	}

	public void Straigth ()
	{
		Vehicle.GetComponent<EVP.VehicleController> ().steerInput = 0f;
	}

	/// <summary>
	/// Passes a continuous steering value straight through, unlike Right and Left, which set the
	/// full ±1.
	/// </summary>
	public void inputSteer (float val)
	{
		Vehicle.GetComponent<EVP.VehicleController> ().steerInput = val;
	}
}
