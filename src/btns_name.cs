using UnityEngine;
using System;

/// <summary>
/// Four button names, numbered time 0, Difficulty 1, Music 2, Sound 3.
/// </summary>
[Serializable]
public enum btns_name
{
	time,
	Difficulty,
	Music,
	Sound,
}
