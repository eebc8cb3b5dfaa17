/*
 * Marks a checkpoint as passed when the User-tagged car enters it while is_enable is set, raising
 * the car's CarCollision counter and playing a sound. In Start, each instance adds a slot to the
 * shared RewindManager.MyRewindBool array, where its passed flag is recorded and then restored
 * during rewind.
 */
using UnityEngine;

public class CheckPoint : MonoBehaviour
{
	Sound_Manager sm;
	public bool self;
	public bool is_enable;
	CarCollision cc;
	int slot;
	void Start ()
	{
		self = false;
		sm = GameObject.Find ("soundManager").GetComponent<Sound_Manager> ();
		cc = GameObject.FindGameObjectWithTag ("User").GetComponent<CarCollision> ();
		// Slot order follows Start order; Array.Resize copies the existing entries into the larger
		// array.
		slot = RewindManager.MyRewindBool.Length;
		System.Array.Resize (ref RewindManager.MyRewindBool, slot + 1);
	}

	void Update ()
	{
		// This checkpoint's own slot of RewindManager.MyRewindBool mirrors self: written while
		// recording, read back during rewind.
		if (!RewindManager.RewindStarted) {
			RewindManager.MyRewindBool [slot] = self;
		} else {
			self = RewindManager.MyRewindBool [slot];
		}
	}

	public void ChangeTexture (Texture next)
	{
		gameObject.GetComponent<MeshRenderer> ().material.mainTexture = next;
	}

	void OnTriggerEnter (Collider other)
	{
		if (other.CompareTag ("User") && is_enable) {
			
			if(gameObject.name!="Final Park"){
								// Checkpoints other than Final Park are moved far away rather than
								// disabled; Final Park stays in place.
								gameObject.transform.position = new Vector3 (4000.0f, 4000.0f, 4000.0f);
				Debug.Log("NOt in final park");
			}
			cc.checkPoint_counter++;
			self = true;
			sm.playCheckPointSound ();
		
		}
	}
}
