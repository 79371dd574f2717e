using UnityEngine;
using System;

/// <summary>
/// Two setting buttons: back is 0 and next is 1.
/// </summary>
[Serializable]
public enum settingbtns
{
	back,
	next,
}
