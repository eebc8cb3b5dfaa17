/*
 * Rotates the attached object from a one-finger drag, adding the scaled drag offset to the angles
 * stored when the touch began.
 */
using UnityEngine;

public class CameraRotate : MonoBehaviour
{
    Vector3 firstpoint, secondpoint;
    float xAngle, yAngle, xAngTemp, yAngTemp;

    void Start()
    {
        xAngle = 0; yAngle = 0;
        transform.rotation = Quaternion.Euler(yAngle, xAngle, 0);
    }

    void Update()
    {
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                firstpoint = Input.GetTouch(0).position;
                xAngTemp = xAngle; yAngTemp = yAngle;
            }
            if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                secondpoint = Input.GetTouch(0).position;
                // A full screen-width swipe turns 180 degrees of yaw and a full-height swipe 90
                // degrees of pitch, subtracted so that an upward drag lowers the x angle.
                xAngle = xAngTemp + (secondpoint.x - firstpoint.x) * 180 / Screen.width;
                yAngle = yAngTemp - (secondpoint.y - firstpoint.y) * 90 / Screen.height;
                transform.rotation = Quaternion.Euler(yAngle, xAngle, 0);
            }
        }
    }
}
