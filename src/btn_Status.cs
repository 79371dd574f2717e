/// <summary>
/// Two button states, Next as 0 and Back as 1, marked serializable.
/// </summary>
[System.Serializable]
public enum btn_Status {
	Next ,Back
}
