/// <summary>
/// Opponent click states, five values running from Default as 0 to down_d as 4.
/// </summary>
[System.Serializable]
public enum click_statess_oppont{Default , Up , down , UpPressed , down_d }
/// <summary>
/// Player click states, with the same five names and numbers as the opponent enum.
/// </summary>
[System.Serializable]
public enum click_statess_player { Default , Up , down , UpPressed , down_d }
