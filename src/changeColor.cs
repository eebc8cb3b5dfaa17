/*
 * Repaints the car tagged "User" and hands the scene back to play. Start caches that car once.
 * changeCarColor maps "yellow", "red" and "gray" to new_material slots 0, 1 and 2 and puts the
 * chosen one on the first MeshRenderer found on the car or its children; it ignores any other
 * string. paintOkButton closes the paint dialogue and moves the camera to location 4.
 * doneButtonClick releases the car to physics, hides the colour buttons, moves the camera to
 * location 1, marks the "Final Park1" FinalParking as a paint level and shows the driving
 * controls.
 */
using UnityEngine;
using UnityEngine.UI;


public class changeColor : MonoBehaviour {

	public Material[] new_material;
	public GameObject paint_dialogue;
	public GameObject[] color_done_buttons;
	public GameObject[] enable_controls;


	public string car_color;

	public GameObject active_car;

	// Use this for initialization
	void Start () 
	{
		active_car= GameObject.FindGameObjectWithTag("User");
		
	}
	void Update()
	{

	}
	public void changeCarColor(string color)
	{

		if(color=="yellow")
		{
			car_color=color;

			Debug.Log(color);
			Debug.Log("car  = " +active_car);
			Debug.Log("bool = " +active_car.GetComponentInChildren<MeshRenderer>());
			active_car.GetComponentInChildren<MeshRenderer>().material= new_material[0];
		}
		
		if(color=="red")
		{

			Debug.Log(color);
			Debug.Log("car  = " +active_car);
			Debug.Log("bool = " +active_car.GetComponentInChildren<MeshRenderer>());

			
			active_car.GetComponentInChildren<MeshRenderer>().material= new_material[1];
		}

		if(color=="gray")
		{

			Debug.Log(color);
			Debug.Log("car  = " +active_car);
			Debug.Log("bool = " +active_car.GetComponentInChildren<MeshRenderer>());
			
			active_car.GetComponentInChildren<MeshRenderer>().material= new_material[2];
		}

	}

	public void paintOkButton()
	{
		
		paint_dialogue.SetActive(false);
		GameObject.Find("CameraLocations").GetComponent<Camera_locations>().camera_location(4);
		
	}

	public void doneButtonClick()
	{

		// Clearing isKinematic lets forces and collisions move the car again.
		GameObject.FindGameObjectWithTag("User").GetComponent<Rigidbody>().isKinematic= false;
		
		for(int i=0;i<color_done_buttons.Length;i++)
		{
			color_done_buttons[i].SetActive(false);
		}
		GameObject.Find("CameraLocations").GetComponent<Camera_locations>().camera_location(1);
		GameObject.Find("Final Park1").GetComponent<FinalParking>().is_paint_level=true;
		for(int i=0;i<enable_controls.Length;i++)
		{
			enable_controls[i].SetActive(true);
		}
	}
	

}
