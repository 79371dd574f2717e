/*
 * Two color correction modes: Simple is 0 and Advanced is 1.
 */
using UnityEngine;
using System;

[Serializable]
public enum ColorCorrectionMode
{
	Simple,
	Advanced,
}
