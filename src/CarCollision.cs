/*
 * Handles contacts of the player's car. A hit on a traffic or hurdle object freezes the User
 * rigidbody and untags the object. After 0.5 s it shows the watch-video dialogue and hides that
 * object, and further hits are ignored for 3 s through canCollide. Trigger zones stop traffic
 * agents while the car is inside them, and checkpoint and paint zones are debounced by
 * isCheckPoint, which is reset after 0.5 s.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarCollision : MonoBehaviour
{
	public CheckPointManager cpm;
	public GameObject watch_video_dialogue;
	public int checkPoint_counter;
	private bool canCollide;
	private bool isCheckPoint;
	private bool isTexture;
    public bool is_paint;
	private bool is_paint_park;
	private GameController gc;
	private GameObject temp_object;
	void Start ()
	{
		canCollide = true;
		isCheckPoint = true;
		gc = GameObject.Find ("gameController").GetComponent<GameController> ();
		checkPoint_counter = 0;
		isTexture = true; 
		is_paint = false; 
		is_paint_park = false;
	}

	void Update ()
	{
	}

	void OnCollisionEnter (Collision col)
	{
		if (col.gameObject.tag == "traffic" || col.gameObject.tag == "hurdle") {
			
			Debug.Log ("traffic");
			if (canCollide) {
				
				GameObject.FindGameObjectWithTag ("User").GetComponent<Rigidbody> ().isKinematic = true;
				// Untagging stops the same object from counting again once canCollide is reset.
				col.gameObject.tag = "Untagged";
				temp_object = col.gameObject;
				Debug.Log ("traffic hit");
				Invoke ("carHit", 0.5f);
				
				canCollide = false;
				Invoke ("isCollider", 3f);
			}
		}
		// Finish ends the game only in advance mode, with message code 3.
		if (col.gameObject.tag == "Finish" && MainMenuScene.isAdvanceMode) {
			
			GameObject.Find ("gameController").GetComponent<GameController> ().GameOverMessage (3);
		}
	}

	void carHit ()
	{
		
		watch_video_dialogue.SetActive (true);
		temp_object.SetActive (false);
	}

	void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.CompareTag ("traffic")) {
			
			Debug.Log ("traffic tag");
			col.gameObject.transform.parent.GetComponent<NavMeshAgent> ().speed = 0;
			col.gameObject.transform.parent.GetComponent<TyreMovement> ().enabled = false;
		}
		if (col.gameObject.CompareTag ("checkPoints") && isCheckPoint) {
			Debug.Log ("checkPointHit");
			isCheckPoint = false;
			Debug.Log ("check point = " + checkPoint_counter);
			Invoke ("hitCheckPoint", 0.5f);
		}
		
		// is_paint_park is never cleared in this class, so paint registers only once, and the
		// public is_paint stays true.
		if (col.gameObject.tag == "paint" && !is_paint_park) {
			is_paint_park = true;
			is_paint = true;
			isCheckPoint = false;
			Debug.Log ("in paint tag");
			Invoke ("hitCheckPoint", 0.5f);
		}
	}
	
	void OnTriggerExit (Collider col)
	{
		if (col.gameObject.CompareTag ("traffic")) {
			// Leaving the zone resumes the agent at speed 3 and turns the tyre script back on.
			col.gameObject.transform.parent.GetComponent<NavMeshAgent> ().speed = 3f;
			col.gameObject.transform.parent.GetComponent<TyreMovement> ().enabled = true;
		}
	}

	void isCollider ()
	{
		canCollide = true;
	}

	void hitCheckPoint ()
	{
		isCheckPoint = true;
	}
}
