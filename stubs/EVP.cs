// Stand-in for the Edy's Vehicle Physics package (namespace EVP): the vehicle controller holds the
// driver's inputs that the game's control scripts set; moving the car is the physics engine's part.
// The tire effect classes are only named by EVP/TireFxData.cs.
using UnityEngine;

namespace EVP
{
	public class VehicleController : MonoBehaviour
	{
		public float throttleInput;
		public float brakeInput;
		public float handbrakeInput;
		public float steerInput;
	}

	public class TireMarksRenderer : MonoBehaviour
	{
	}

	public class TireParticleEmitter : MonoBehaviour
	{
	}
}
