using System;
using UnityEngine;

/// <summary>
/// The start: the engine creates it from the first scene. It reads the settings, takes the push
/// registration id and adds the parts every screen uses: the push client and the game server client.
/// </summary>
public class GameClient : MonoBehaviour
{
    public class Settings
    {
        public string gameServerURL;
        public string pushURL;
        public string gameCode;
        public bool Contents_On_Off_TicketPush;
        public bool Contents_On_Off_CubePush;
        public bool Contents_On_Off_Coupon;
        public string cafeURL;
        public string hungryAppURL;
        public string policyURL;
    }

    public static GameClient Instance;
    public static FenretoPush fenretoPush;
    public static GuildManager MyGuildManager;
    public static ContentsOnOffData Contents_On_Off_Data;

    public Settings settings;
    public string registrationID;

    void Awake()
    {
        Instance = this;
        settings = JsonParse.Deserialize<Settings>((Resources.Load("Data/Settings") as TextAsset).text);
        NMConfiguration.gameCode = settings.gameCode;
        registrationID = STPlayFenretoPushHandler.Instance.registrationID;

        MyGuildManager = new GuildManager();
        Contents_On_Off_Data = new ContentsOnOffData();
        Contents_On_Off_Data.Contents_On_Off_TicketPush = settings.Contents_On_Off_TicketPush;
        Contents_On_Off_Data.Contents_On_Off_CubePush = settings.Contents_On_Off_CubePush;
        Contents_On_Off_Data.Contents_On_Off_Coupon = settings.Contents_On_Off_Coupon;

        fenretoPush = gameObject.AddComponent<FenretoPush>();
        fenretoPush.requestURL = settings.pushURL;
        gameObject.AddComponent<HttpGameServer>().url = settings.gameServerURL;
    }
}

public class GuildManager
{
    /// <summary>The player's guild, set by the MyGuildInfo answer.</summary>
    public GuildInfo MyGuildInfo;
}

/// <summary>
/// Switches that turn whole contents on or off for this build.
/// </summary>
public class ContentsOnOffData
{
    public bool Contents_On_Off_TicketPush;
    public bool Contents_On_Off_CubePush;
    public bool Contents_On_Off_Coupon;
}
