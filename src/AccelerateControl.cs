/*
 * Turns UI button events into inputs on the EVP.VehicleController attached to Vehicle: throttle,
 * brake and steering are set on press and cleared on release, and the pressed button is shrunk to
 * 0.8 scale and restored to 1. A gear toggle held in gear_status decides whether Accelerate drives
 * forward or backward. It also moves the view between Camera_locations presets 1 and 4, or the
 * back camera when the GameController reports inner view. Start must run before ChangeGear so that
 * gc and backCam are found by name.
 */
using UnityEngine;
using UnityEngine.UI;

public class AccelerateControl : MonoBehaviour
{
	public GameObject Vehicle;
	public Button gear_button;
	public Sprite gear_sprite;
	public Camera_locations cl;
	private GameObject backCam;
	public GameController gc;
	public Animation accel_button;
	/// <summary>
	/// False means forward; it starts false, so the first ChangeGear call selects reverse.
	/// </summary>
	private bool gear_status;

	void Start ()
	{
		gc = GameObject.Find ("gameController").GetComponent<GameController> ();
		backCam = GameObject.Find ("backCam");
	}

	void Update ()
	{

	}

	/// <summary>
	/// Toggles forward and reverse; gear_status false means forward, which restores the plain
	/// sprite and, outside inner view, camera view 1, or in inner view hides the back camera.
	/// </summary>
	public void ChangeGear ()
	{
		gear_status = !gear_status;
		if (gear_status == false) {
			gear_button.image.overrideSprite = null;
			if (!gc.isInnerView) {
				cl.camera_location (1);
			} else {
				backCam.SetActive (false);
			}
		} else {
			Debug.Log ("backWard sprit");
			if (gc.isInnerView) {
				backCam.SetActive (true);
			} else {
				cl.camera_location (4);
			}
			gear_button.image.overrideSprite = gear_sprite;
		}
	}

	public void Accelerate (GameObject obj)
	{
		if (!gear_status) {
			// The throttle sign follows the gear (+1 forward, -1 reverse), and Remove_Acceleration
			// returns it to zero either way.
			Vehicle.GetComponent<EVP.VehicleController> ().throttleInput = 1f;
		} else {
			Vehicle.GetComponent<EVP.VehicleController> ().throttleInput = -1f;
		}
		obj.transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);
	}

	public void Remove_Acceleration (GameObject obj)
	{
		Vehicle.GetComponent<EVP.VehicleController> ().throttleInput = 0f;
		obj.transform.localScale = new Vector3 (1f, 1f, 1f);
	}

	public void Brake (GameObject obj)
	{
		Vehicle.GetComponent<EVP.VehicleController> ().brakeInput = 1f;
		// backLights is optional on the vehicle, so it is looked up by name and lit only while the
		// brake is held.
		if (Vehicle.transform.FindChild ("backLights")) {
			Vehicle.transform.FindChild ("backLights").gameObject.SetActive (true);
		}
		obj.transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);
	}

	public void Remove_Brake (GameObject obj)
	{
		Vehicle.GetComponent<EVP.VehicleController> ().brakeInput = 0f;
		if (Vehicle.transform.FindChild ("backLights")) {
			Vehicle.transform.FindChild ("backLights").gameObject.SetActive (false);
		}
		obj.transform.localScale = new Vector3 (1f, 1f, 1f);
	}

	public void Reverse ()
	{
		Vehicle.GetComponent<EVP.VehicleController> ().throttleInput = -1f;
	}

	public void Right ()
	{
		// Clamp01 of 1 yields 1, the same size as Left's -1.
		Vehicle.GetComponent<EVP.VehicleController> ().steerInput = Mathf.Clamp01 (1f);
	}

	public void Left ()
	{
		Vehicle.GetComponent<EVP.VehicleController> ().steerInput = -1f;
	}

	public void Straigth ()
	{
		Vehicle.GetComponent<EVP.VehicleController> ().steerInput = 0f;
	}
}
