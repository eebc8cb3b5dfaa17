using UnityEngine;

public class RotateAroundCamera : MonoBehaviour {

	
    public Transform target;

    // Use this for initialization
    void Start()
    {
        target = GameObject.FindGameObjectWithTag("User").transform;
    }
   
    // Update is called once per frame
    void Update()
    {
        // Orbits the User-tagged object around world up at 40 degrees per second.
        transform.RotateAround(target.position, Vector3.up, 40 * Time.deltaTime);    
     }
}
