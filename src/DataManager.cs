using UnityEngine;

/// <summary>
/// One line of the dialogue table: the lines of one ChatID are shown together, up to three of one
/// speaker (an NPC, the player, or NPCID 1 for an info message), in the text of the player's character.
/// </summary>
public class ChatData
{
    public int ChatID;
    public int NPCID;
    public int PlayerID;
    public string Type = string.Empty;
    public string Name = string.Empty;
    public string Chat_H = string.Empty;
    public string Chat_E = string.Empty;
    public string Chat_B = string.Empty;
}

/// <summary>
/// The game's data tables, loaded from Resources/Data once.
/// </summary>
public class DataManager
{
    private static DataManager instance;

    public static DataManager Instance
    {
        get
        {
            if (instance == null)
                instance = new DataManager();
            return instance;
        }
    }

    /// <summary>The dialogue table, in the order the lines are shown.</summary>
    public ChatData[] DialogData;

    private DataManager()
    {
        DialogData = JsonParse.Deserialize<ChatData[]>((Resources.Load("Data/DialogData") as TextAsset).text);
    }
}
