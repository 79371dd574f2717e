/// <summary>
/// Twelve menu button identifiers on one line, running from Play as 0 to Back as 11.
/// </summary>
[System.Serializable]
public enum MenuButton{Play,Setting,MoreGames,About,MoreApps,Rateus,Credit,Exit,QuickPlay,Tournament,NewTournament,Back}
