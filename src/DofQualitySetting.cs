using UnityEngine;
using System;

/// <summary>
/// Three Dof quality levels, numbered Low 0, Medium 1, High 2.
/// </summary>
[Serializable]
public enum DofQualitySetting
{
	Low,
	Medium,
	High,
}
