/*
 * Repeats wheelType's four wheel roles in the same order under a separate type name.
 */
using UnityEngine;

[System.Serializable]
public enum wheelTypes
{
	Steer,
	SteerAndMotor,
	Motor,
	JustAWheel
}
