using UnityEngine;
using System;

/// <summary>
/// Four click states, numbered 0 (p_up) through 3 (op_down) in order.
/// </summary>
[Serializable]
public enum click_state
{
	p_up,
	p_down,
	op_up,
	op_down,
}
