using UnityEngine;

/// <summary>
/// The on-screen steering wheel. A touch dragged around the wheel's centre (its position on the
/// screen) turns it, up to maximumAngle either way; released, it turns back to the centre.
/// </summary>
public class SteeringWheel : MonoBehaviour
{
	public float maximumAngle = 200f;
	public float releaseSpeed = 400f;
	float wheelAngle;
	float touchAngle;
	bool held;

	void Update ()
	{
		if (Input.touchCount > 0) {
			Touch touch = Input.GetTouch (0);
			float angle = Mathf.Atan2 (touch.position.y - transform.position.y, touch.position.x - transform.position.x) * Mathf.Rad2Deg;
			if (touch.phase == TouchPhase.Began) {
				held = true;
			} else if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) {
				held = false;
			} else if (held) {
				// Turning clockwise on the screen turns the wheel to the right.
				wheelAngle = Mathf.Clamp (wheelAngle + Mathf.DeltaAngle (angle, touchAngle), -maximumAngle, maximumAngle);
			}
			touchAngle = angle;
		} else {
			held = false;
		}
		if (!held) {
			wheelAngle = Mathf.MoveTowards (wheelAngle, 0f, releaseSpeed * Time.deltaTime);
		}
		transform.rotation = Quaternion.Euler (0f, 0f, -wheelAngle);
	}

	/// <summary>
	/// The wheel's angle over its largest angle, -1 (full left) to 1 (full right).
	/// </summary>
	public float GetClampedValue ()
	{
		return wheelAngle / maximumAngle;
	}
}
