using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The physics engine's part, which Unity does between the scripts' frames: each vehicle whose
/// rigidbody is not kinematic moves by its inputs, and the boxes that a rigidbody's box touches get
/// OnTriggerEnter, OnTriggerStay and OnTriggerExit, or OnCollisionEnter when neither is a trigger.
/// </summary>
public static class Drive
{
	/// <summary>Metres a second at full throttle, and degrees a second at full steer.</summary>
	public const float speed = 10f;
	public const float turnRate = 60f;
	static HashSet<Tuple<BoxCollider, BoxCollider>> touching = new HashSet<Tuple<BoxCollider, BoxCollider>> ();

	/// <summary>
	/// One frame of the scripts, then one step of physics.
	/// </summary>
	public static void Frame (float seconds)
	{
		Host.Frame (seconds);
		foreach (EVP.VehicleController vehicle in UnityEngine.Object.FindObjectsOfType<EVP.VehicleController> ()) {
			Rigidbody body = vehicle.GetComponent<Rigidbody> ();
			if (body != null && !body.isKinematic && vehicle.brakeInput == 0 && vehicle.handbrakeInput == 0) {
				vehicle.transform.Rotate (0, vehicle.steerInput * turnRate * Time.deltaTime * Math.Sign (vehicle.throttleInput), 0);
				vehicle.transform.position += vehicle.transform.forward * (vehicle.throttleInput * speed * Time.deltaTime);
			}
		}
		HashSet<Tuple<BoxCollider, BoxCollider>> now = new HashSet<Tuple<BoxCollider, BoxCollider>> ();
		List<BoxCollider> boxes = new List<BoxCollider> (UnityEngine.Object.FindObjectsOfType<BoxCollider> ());
		foreach (BoxCollider mover in boxes) {
			if (mover.GetComponent<Rigidbody> () == null) {
				continue;
			}
			foreach (BoxCollider other in boxes) {
				if (other != mover && Overlap (mover, other)) {
					Tuple<BoxCollider, BoxCollider> pair = Tuple.Create (mover, other);
					now.Add (pair);
					bool entered = !touching.Contains (pair);
					if (mover.isTrigger || other.isTrigger) {
						if (entered) {
							Send ("OnTriggerEnter", pair);
						}
						Send ("OnTriggerStay", pair);
					} else if (entered) {
						mover.gameObject.SendMessage ("OnCollisionEnter", new Collision { gameObject = other.gameObject });
						other.gameObject.SendMessage ("OnCollisionEnter", new Collision { gameObject = mover.gameObject });
					}
				}
			}
		}
		// A box that was hidden or ended gets no message, as in Unity.
		foreach (Tuple<BoxCollider, BoxCollider> pair in touching) {
			if (!now.Contains (pair) && boxes.Contains (pair.Item1) && boxes.Contains (pair.Item2) && (pair.Item1.isTrigger || pair.Item2.isTrigger)) {
				Send ("OnTriggerExit", pair);
			}
		}
		touching = now;
	}

	static void Send (string message, Tuple<BoxCollider, BoxCollider> pair)
	{
		pair.Item1.gameObject.SendMessage (message, pair.Item2);
		pair.Item2.gameObject.SendMessage (message, pair.Item1);
	}

	static bool Overlap (BoxCollider a, BoxCollider b)
	{
		Vector3 d = a.transform.position - b.transform.position;
		return Math.Abs (d.x) * 2 < a.size.x + b.size.x && Math.Abs (d.y) * 2 < a.size.y + b.size.y && Math.Abs (d.z) * 2 < a.size.z + b.size.z;
	}
}
