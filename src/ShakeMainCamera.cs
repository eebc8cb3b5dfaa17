using UnityEngine;

public class ShakeMainCamera : MonoBehaviour {

    // Use this for initialization

    void Start()
    {
        
    }
    
    // Update is called once per frame
    void Update()
    {
        
        // The offset depends on frame time. At 60 fps, sin(10/60) is about 0.17.
        transform.position = new Vector3(transform.localPosition.x, Mathf.Sin(10.0f*Time.deltaTime), transform.localPosition.z);
        transform.position = new Vector3( Mathf.Sin(10.0f*Time.deltaTime), transform.localPosition.y, transform.localPosition.z);

    }
}
