using UnityEngine;

public class level1 : MonoBehaviour {
	private	Level_Manager main_boss;

	// Use this for initialization
	void Start () 
	{
		main_boss = transform.parent.GetComponent<Level_Manager>();
		
		
		// Points the follow camera at the first child, so the car must be the first child of this
		// object.
		Camera.main.GetComponent<UnityStandardAssets.Utility.SmoothFollow>().target= transform.gameObject.transform.GetChild(0).transform;
	}
	
	// Update is called once per frame
	void Update ()
	 {
	
	}
}
