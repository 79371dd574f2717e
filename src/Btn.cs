/*
 * Three button values: Mainmenu is 0, Replay 1, Next_half 2.
 */
using UnityEngine;
using System;

[Serializable]
public enum Btn
{
	Mainmenu,
	Replay,
	Next_half,
}
