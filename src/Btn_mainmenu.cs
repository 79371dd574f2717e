/*
 * Nine main-menu button values, numbered 0 (Play) through 8 (rateus).
 */
using UnityEngine;
using System;

[Serializable]
public enum Btn_mainmenu
{
	Play,
	Tournament,
	Setting,
	Credit,
	MoreApps,
	Helps,
	MoreGames,
	AdsFree,
	rateus,
}
