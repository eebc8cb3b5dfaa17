using UnityEngine;

/// <summary>
/// The on-screen steering wheel. A touch that begins within radius of the wheel's centre (its
/// position on the screen) and is dragged around it turns it, up to maximumAngle either way;
/// released, it turns back to the centre.
/// </summary>
public class SteeringWheel : MonoBehaviour
{
	public float maximumAngle = 200f;
	/// <summary>How far from the wheel's centre, in screen pixels, a touch may begin to take the wheel.</summary>
	public float radius = 150f;
	public float releaseSpeed = 400f;
	float wheelAngle;
	float touchAngle;
	bool held;
	int fingerId;

	void Update ()
	{
		if (Input.touchCount == 0) {
			held = false;
		}
		for (int i = 0; i < Input.touchCount; i++) {
			Touch touch = Input.GetTouch (i);
			float x = touch.position.x - transform.position.x, y = touch.position.y - transform.position.y;
			float angle = Mathf.Atan2 (y, x) * Mathf.Rad2Deg;
			if (touch.phase == TouchPhase.Began) {
				// Only a touch that begins on the wheel takes it; the wheel then follows that finger.
				if (!held && x * x + y * y <= radius * radius) {
					held = true;
					fingerId = touch.fingerId;
					touchAngle = angle;
				}
			} else if (held && touch.fingerId == fingerId) {
				if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) {
					held = false;
				} else {
					// Turning clockwise on the screen turns the wheel to the right.
					wheelAngle = Mathf.Clamp (wheelAngle + Mathf.DeltaAngle (angle, touchAngle), -maximumAngle, maximumAngle);
					touchAngle = angle;
				}
			}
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
