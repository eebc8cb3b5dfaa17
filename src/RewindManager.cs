using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// From StartRecord on, records every frame the pose of the scene's rigidbodies and the values of
/// MyRewindBool; while RewindStarted it plays that record back frame by frame, newest first, and
/// stays on the oldest frame once it gets there.
/// </summary>
public static class RewindManager
{
	public static bool RewindStarted;
	/// <summary>
	/// Values that rewind with the scene; each CheckPoint adds a slot for its passed flag.
	/// </summary>
	public static bool[] MyRewindBool = new bool[0];

	class Snapshot
	{
		public Rigidbody[] bodies;
		public Vector3[] positions;
		public Quaternion[] rotations;
		public bool[] values;
	}

	static List<Snapshot> record = new List<Snapshot> ();
	static Dictionary<Rigidbody, bool> frozen = new Dictionary<Rigidbody, bool> ();

	/// <summary>
	/// Starts a new record, made by a RewindRecorder on its own GameObject, as GameController
	/// makes its timer.
	/// </summary>
	public static void StartRecord ()
	{
		record.Clear ();
		frozen.Clear ();
		RewindStarted = false;
		new GameObject ("RewindManager").AddComponent<RewindRecorder> ();
	}

	public static void StartRewind ()
	{
		RewindStarted = true;
	}

	public static void StopRewind ()
	{
		RewindStarted = false;
	}

	/// <summary>
	/// Makes every rigidbody kinematic and keeps what each had for UnfreezeAll.
	/// </summary>
	public static void FreezeAll ()
	{
		foreach (Rigidbody body in Object.FindObjectsOfType<Rigidbody> ()) {
			if (!frozen.ContainsKey (body)) {
				frozen [body] = body.isKinematic;
			}
			body.isKinematic = true;
		}
	}

	public static void UnfreezeAll ()
	{
		foreach (KeyValuePair<Rigidbody, bool> body in frozen) {
			body.Key.isKinematic = body.Value;
		}
		frozen.Clear ();
	}

	/// <summary>
	/// One frame: recorded while not rewinding, else the newest recorded frame is put back.
	/// </summary>
	public static void Step ()
	{
		if (!RewindStarted) {
			Snapshot now = new Snapshot ();
			now.bodies = Object.FindObjectsOfType<Rigidbody> ();
			now.positions = new Vector3[now.bodies.Length];
			now.rotations = new Quaternion[now.bodies.Length];
			for (int i = 0; i < now.bodies.Length; i++) {
				now.positions [i] = now.bodies [i].transform.position;
				now.rotations [i] = now.bodies [i].transform.rotation;
			}
			now.values = (bool[])MyRewindBool.Clone ();
			record.Add (now);
		} else if (record.Count > 0) {
			Snapshot last = record [record.Count - 1];
			for (int i = 0; i < last.bodies.Length; i++) {
				last.bodies [i].transform.position = last.positions [i];
				last.bodies [i].transform.rotation = last.rotations [i];
			}
			last.values.CopyTo (MyRewindBool, 0);
			if (record.Count > 1) {
				record.RemoveAt (record.Count - 1);
			}
		}
	}
}

/// <summary>
/// Runs RewindManager's work each physics frame.
/// </summary>
public class RewindRecorder : MonoBehaviour
{
	void FixedUpdate ()
	{
		RewindManager.Step ();
	}
}
