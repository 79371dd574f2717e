/// <summary>
/// Four click states, giving each side one up value and one down value.
/// </summary>
[System.Serializable]
public enum click_statess{PlayerUp,p_down,OpponentUp,op_down}
