/*
 * Holds a single inspector-set bool, gear, and has no behaviour of its own.
 */
using UnityEngine;

public class tests : MonoBehaviour {

	public bool gear;

	void Start () 
	{

	}
	

	void Update () 
	{
	
	}
}
