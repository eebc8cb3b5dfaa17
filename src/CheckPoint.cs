using UnityEngine;

public class CheckPoint : MonoBehaviour
{
	Sound_Manager sm;
	public bool self;
	public bool is_enable;
	CarCollision cc;
	void Start ()
	{
		self = false;
		sm = GameObject.Find ("soundManager").GetComponent<Sound_Manager> ();
		cc = GameObject.FindGameObjectWithTag ("User").GetComponent<CarCollision> ();
	}

	void Update ()
	{
		// The last slot of RewindManager.MyRewindBool mirrors self: written while recording, read
		// back during rewind.
		if (!RewindManager.RewindStarted) {
			RewindManager.MyRewindBool [RewindManager.MyRewindBool.Length - 1] = self;
		} else {
			self = RewindManager.MyRewindBool [RewindManager.MyRewindBool.Length - 1];
		}
	}

	public void ChangeTexture (Texture next)
	{
		gameObject.GetComponent<MeshRenderer> ().material.mainTexture = next;
	}

	void OnTriggerEnter (Collider other)
	{
		// Only counts when is_enable is set; Start never sets it.
		if (other.CompareTag ("User") && is_enable) {
			
			// Other checkpoints are moved far out of reach so they cannot trigger twice; Final
			// Park stays in place.
			if(gameObject.name!="Final Park"){
								gameObject.transform.position = new Vector3 (4000.0f, 4000.0f, 4000.0f);
				Debug.Log("NOt in final park");
			}
			cc.checkPoint_counter++;
			self = true;
			sm.playCheckPointSound ();
		
		}
	}
}
