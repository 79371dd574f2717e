using UnityEngine;
using System;

/// <summary>
/// Three sun shaft resolutions, numbered Low 0, Normal 1, High 2.
/// </summary>
[Serializable]
public enum SunShaftsResolution
{
	Low,
	Normal,
	High,
}
