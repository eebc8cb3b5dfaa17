using UnityEngine;

public class Constants : MonoBehaviour {
	/// <summary>
	/// Static, so the value is shared by every instance and survives scene changes.
	/// </summary>
	public static bool gamepause=false;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
