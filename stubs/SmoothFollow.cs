// Stand-in for Unity's Standard Assets camera script UnityStandardAssets.Utility.SmoothFollow, with
// the angle that the game's scripts set: each LateUpdate the camera goes behind its target.
using System;
using UnityEngine;

namespace UnityStandardAssets.Utility
{
	public class SmoothFollow : MonoBehaviour
	{
		public Transform target;
		public float distance = 10f;
		public float height = 5f;
		public float angle;

		/// <summary>
		/// Puts the camera distance behind the target, turned by angle around the target's up axis
		/// and raised by height, looking at the target.
		/// </summary>
		void LateUpdate ()
		{
			if (!target) {
				return;
			}
			Quaternion turn = target.rotation * Quaternion.Euler (0, angle, 0);
			transform.position = target.position + turn * new Vector3 (0, 0, -distance) + target.rotation * Vector3.up * height;
			Vector3 look = target.position - transform.position;
			float flat = (float)Math.Sqrt (look.x * look.x + look.z * look.z);
			transform.rotation = Quaternion.Euler (-Mathf.Atan2 (look.y, flat) * Mathf.Rad2Deg, Mathf.Atan2 (look.x, look.z) * Mathf.Rad2Deg, 0);
		}
	}
}
