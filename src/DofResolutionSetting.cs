using UnityEngine;
using System;

/// <summary>
/// Three Dof resolution levels, numbered Low 0, Normal 1, High 2.
/// </summary>
[Serializable]
public enum DofResolutionSetting
{
	Low,
	Normal,
	High,
}
