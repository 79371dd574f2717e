using UnityEngine;
using System;

/// <summary>
/// Six button states, numbered play_select_team 0 through newgame 5.
/// </summary>
[Serializable]
public enum tbtns_status
{
	play_select_team,
	back_select_team,
	play_match,
	back_match,
	Adsfree,
	newgame,
}
