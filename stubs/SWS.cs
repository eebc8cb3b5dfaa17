// Stand-in for the Simple Waypoint System's mover (SWS.navMove) that drives the traffic cars: it
// keeps whether its car is paused.
using UnityEngine;

namespace SWS
{
	public class navMove : MonoBehaviour
	{
		public bool paused;

		public void Pause (float seconds)
		{
			paused = true;
		}

		public void Resume ()
		{
			paused = false;
		}
	}
}
