/*
 * Shows the remove-ads button unless the RemoveAds preference is 1, and checks every frame so the
 * button hides once the preference becomes 1.
 */
using UnityEngine;

public class RemoveAds : MonoBehaviour
{
	public GameObject btn_removeAds;
	void Start ()
	{
		if (PlayerPrefs.GetInt ("RemoveAds") == 1) {
			btn_removeAds.SetActive (false);
		} else {
			btn_removeAds.SetActive (true);
		}
	}

	public void btnEvents ()
	{
		Debug.Log ("remove adds click");
	}

	void Update ()
	{
		if (PlayerPrefs.GetInt ("RemoveAds") == 1) {
			btn_removeAds.SetActive (false);
		}
	}
}
