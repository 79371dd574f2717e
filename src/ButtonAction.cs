/// <summary>
/// Four button actions, numbered 0 to 3 in declaration order and marked serializable so fields of
/// this type can be stored.
/// </summary>
[System.Serializable]
public enum ButtonAction {
Play,
Back,
Adsfree,
Setting_back
}
