/*
 * Plays a touch sound on the main camera, then sets the angle and distance of its SmoothFollow
 * component to one of five numbered presets.
 */
using UnityEngine;
using UnityStandardAssets.Utility;

public class Camera_locations : MonoBehaviour
{
	public AudioClip TouchSound;

	void Start ()
	{
	}

	void Update ()
	{
	}

	public void camera_location (int x)
	{
		Camera.main.GetComponent<AudioSource> ().PlayOneShot (TouchSound);
		// Preset 1 is angle 0 at distance 12, presets 2 and 3 are ±90 at 12, preset 5 is 0 at 6
		// and preset 4 is 180 at 10; any other number only plays the sound.
		if (x == 1) {
			Camera.main.GetComponent<SmoothFollow> ().angle = 0;
			Camera.main.GetComponent<SmoothFollow> ().distance = 12;
		} else if (x == 2) {
			Camera.main.GetComponent<SmoothFollow> ().angle = 90;
			Camera.main.GetComponent<SmoothFollow> ().distance = 12;
		} else if (x == 3) {
			Camera.main.GetComponent<SmoothFollow> ().angle = -90;
			Camera.main.GetComponent<SmoothFollow> ().distance = 12;
		} else if (x == 5) {
			Camera.main.GetComponent<SmoothFollow> ().angle = 0;
			Camera.main.GetComponent<SmoothFollow> ().distance = 6;
		}
		if (x == 4) {
			Camera.main.GetComponent<SmoothFollow> ().angle = 180;
			Camera.main.GetComponent<SmoothFollow> ().distance = 10;
		}
	}
}
