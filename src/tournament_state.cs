using UnityEngine;
using System;

/// <summary>
/// Four tournament states: arrow_next 0, arrow_back 1, play 2, back 3.
/// </summary>
[Serializable]
public enum tournament_state
{
	arrow_next,
	arrow_back,
	play,
	back,
}
