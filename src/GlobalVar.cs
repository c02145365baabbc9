/// <summary>
/// State shared by every screen.
/// </summary>
public static class GlobalVar
{
    public static bool InGame;
    public static EGameMode GameMode = EGameMode.E_GM_NONE;
    public static bool isTutorialPlaying;
    /// <summary>Raised while the quit/restart notice is up.</summary>
    public static bool ApplicationQuitPopup;
}

public enum EGameMode
{
    E_GM_NONE,
    E_GM_QUEST,
    E_GM_BOSSRAID,
    E_GM_GOLD_TEMPLE,
    E_GM_EVENT_DUNGEON,
    E_GM_MULTIPLAY,
}

public static class GameInfo
{
    public const string GameVersion = "1.0.0";
}
