using UnityEngine;

public class ShakeMainCamera : MonoBehaviour {

    // Use this for initialization

    void Start()
    {
        
    }
    
    // Update is called once per frame
    void Update()
    {
        
        // Each frame offsets the camera by sin(10 t) times the frame time, so it swings within
        // 0.2 of where it was, at any frame rate.
        transform.position = new Vector3(transform.localPosition.x, transform.localPosition.y + Mathf.Sin(10.0f*Time.timeSinceLevelLoad)*Time.deltaTime, transform.localPosition.z);
        transform.position = new Vector3(transform.localPosition.x + Mathf.Sin(10.0f*Time.timeSinceLevelLoad)*Time.deltaTime, transform.localPosition.y, transform.localPosition.z);

    }
}
