using UnityEngine;


/// <summary>
/// Empty component with no fields and no per-frame behaviour.
/// </summary>
public class Parking_Simple_StandAlone : MonoBehaviour
{


    // Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
