/// <summary>
/// Wheel roles: steer only, steer with motor, motor only, or neither.
/// </summary>
[System.Serializable]
public enum wheelType
{
	Steer,
	SteerAndMotor,
	Motor,
	JustAWheel
}
