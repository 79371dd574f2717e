using UnityEngine;
using System;

/// <summary>
/// Two tweak modes: Simple is 0 and Advanced is 1.
/// </summary>
[Serializable]
public enum TweakMode
{
	Simple,
	Advanced,
}
