using UnityEngine;

/// <summary>
/// The bus's drive. GamePlayClass's Race and Brake pads send Race and NotRace with the pressed
/// flag; the bus speeds up while the throttle is held and slows to a stop while the brake is held.
/// </summary>
public class CarControl : MonoBehaviour
{
	private bool throttle;
	private bool brake;

	void Race (bool pressed)
	{
		throttle = pressed;
	}

	void NotRace (bool pressed)
	{
		brake = pressed;
	}

	void Update ()
	{
		float speed = rigidbody.velocity.magnitude;
		// The bus stays still during the countdown and after the finish.
		if (LapTimer.isTimeUp) {
			speed = 0;
		} else {
			if (throttle) {
				speed = speed + 5f * Time.deltaTime;
			}
			if (brake) {
				speed = speed - 10f * Time.deltaTime;
				if (speed < 0) {
					speed = 0;
				}
			}
		}
		rigidbody.velocity = new Vector3 (0, 0, speed);
		// The same figure that GamePlayClass shows as KPH.
		LapTimer.carSpeed = (int)Mathf.Round (speed * 2f);
	}
}
