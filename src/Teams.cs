/// <summary>
/// Two sides, Player as 0 and Opponent as 1, marked serializable.
/// </summary>
[System.Serializable]
public enum Teams {
	Player,
	Opponent
}
