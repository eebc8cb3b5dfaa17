/*
 * On each physics step, casts a ray up to 10 units along this object's forward axis and sets the
 * main camera's SmoothFollow framing from what it hits. A hit on an object tagged "User" gives
 * distance 10 and height 5; any other hit gives the closer distance 5 and height 3. When the ray
 * hits nothing, the camera values stay as they were.
 */
using UnityEngine;

public class test_Transparent : MonoBehaviour {
	private bool less_distance;
	private Ray detection_Ray;
	private RaycastHit Player_info;
	
	// Use this for initialization
	void Start () 
	{
		less_distance= false;

	}
	void SendRayCast()
	{
		
		
		if (Physics.Raycast (transform.position, transform.forward, out Player_info, 10))
		{
            Debug.DrawRay(transform.position, transform.forward * 15, Color.red);

            if (Player_info.transform.CompareTag("User"))
            {
                less_distance = false;
                Camera.main.GetComponent<UnityStandardAssets.Utility.SmoothFollow>().distance = 10f;
                Camera.main.GetComponent<UnityStandardAssets.Utility.SmoothFollow>().height = 5f;
            }
            else
            {
                Debug.Log("not the Car");
                less_distance = true;
            }
            if (less_distance)
            {
                Camera.main.GetComponent<UnityStandardAssets.Utility.SmoothFollow>().distance = 5f;
                Camera.main.GetComponent<UnityStandardAssets.Utility.SmoothFollow>().height = 3f;


            }

        }
        
	}
	void FixedUpdate()
	{
		
		SendRayCast();
		
		
		
	}
	
	
}
