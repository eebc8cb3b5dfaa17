/*
 * Drives a four-wheel car from keyboard input on every physics step. FixedUpdate reads input into
 * fields, HandleMotor and HandleSteering turn those fields into torque and angles on the
 * WheelColliders, and UpdateWheels moves each visible wheel to match its collider. Only the front
 * wheels are driven and steered, while braking acts on all four.
 */
using UnityEngine;

public class CarController : MonoBehaviour
{
    
    private float horizontalInput;
    private float verticalInput;
    public float steeringAngle = 20f;
    

    private float currentsteeringAngle;
    private float currentbreakforce;
    public float breakforce = 20000f;
    

    private bool isbreaking;

    private float currentacceleration;
    public float acceleration = 500f;

    public WheelCollider frontright;
    public WheelCollider frontleft;
    public WheelCollider rearright;
    public WheelCollider rearleft;

    public Transform frontrightTransform;
    public Transform frontleftTransform;
    public Transform rearrightTransform;
    public Transform rearleftTransform;

    private void FixedUpdate()
    {
        // GetInput must run first because the later steps read the fields it sets.
        GetInput();
        HandleMotor();
        HandleSteering();
        UpdateWheels();
    }

    public void GetInput()
    {
        horizontalInput = Input.GetAxis("Horizontal");
        verticalInput = Input.GetAxis("Vertical");

        isbreaking = Input.GetKey(KeyCode.Space);
    }

    private void HandleMotor()
    {
        currentacceleration = acceleration;
        // The axis runs from -1 to 1, so with the default acceleration of 500, full forward gives
        // 500 torque and full reverse gives -500.
        frontright.motorTorque = verticalInput * currentacceleration;
        frontleft.motorTorque = verticalInput * currentacceleration;

        // Braking is all-or-nothing: holding Space applies the full breakforce, and releasing it
        // sets 0, which lets go of the brakes.
        currentbreakforce = isbreaking ? breakforce : 0f;
        ApplyBreaking();
    }

    private void ApplyBreaking()
    {
        frontright.brakeTorque = currentbreakforce;
        frontleft.brakeTorque = currentbreakforce;
        rearright.brakeTorque = currentbreakforce;
        rearleft.brakeTorque = currentbreakforce;   
    }

    private void HandleSteering()
    {
        // For example, a horizontal input of 0.5 with the default 20 turns both front wheels 10
        // degrees.
        currentsteeringAngle = steeringAngle * horizontalInput;
        frontright.steerAngle = currentsteeringAngle;
        frontleft.steerAngle = currentsteeringAngle;
        
    }

    private void UpdateWheels()
    {
        UpdateSingleWheel(frontright, frontrightTransform);
        UpdateSingleWheel(frontleft, frontleftTransform);
        UpdateSingleWheel(rearright, rearrightTransform);
        UpdateSingleWheel(rearleft,rearleftTransform);
    }

    private void UpdateSingleWheel(WheelCollider wheelCollider, Transform wheelTransform)
    {
        Vector3 pos;
        Quaternion rot;
        // The collider's world pose includes suspension travel and spin, so the mesh follows the
        // simulated wheel.
        wheelCollider.GetWorldPose(out pos, out rot);
        wheelTransform.rotation = rot;
        wheelTransform.position = pos;
    }
}
