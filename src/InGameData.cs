/// <summary>
/// The state of the game being played: where the quest dialogue stands and the player's character.
/// </summary>
public static class InGameData
{
    public class CharacterData
    {
        /// <summary>The character code (an eCharacterCode); the first one until one is chosen.</summary>
        public int Code = (int)eCharacterCode.E_LUKE;
    }

    public class CharacterItemInfo
    {
        public CharacterData Character = new CharacterData();
    }

    /// <summary>The index in the dialogue table of the next line to show.</summary>
    public static int CurrentQuestDialogCount;

    /// <summary>The ChatID of the dialogue the quest is at.</summary>
    public static int CurrentQuestID;

    public static CharacterItemInfo CharItemInfo = new CharacterItemInfo();
}
