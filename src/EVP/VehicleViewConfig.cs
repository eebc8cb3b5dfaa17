/*
 * Holds inspector-set view settings for a vehicle: look-at and driver transforms, plus distance,
 * height, damping and minimum limits.
 */
using UnityEngine;

namespace EVP
{
	public class VehicleViewConfig : MonoBehaviour
	{
		public Transform lookAtPoint;
		public Transform driverView;

		public float viewDistance=10f;
		public float viewHeight=3.5f;
		public float viewDamping=3f;
		public float viewMinDistance=3.8f;
		public float viewMinHeight=0f;
	}
}
