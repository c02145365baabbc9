/*
 * Turns game events into single Unity console lines: every public method picks fields from its
 * arguments and hands them, in a fixed order, to one private formatter.
 */
using UnityEngine;

/// <summary>
/// The game log: each event is written to the log with its values.
/// </summary>
public static class FenretoLog
{
    private static void Write(string eventName, params object[] values)
    {
        // Values are joined with commas and no spaces, each printed through its ToString, so
        // Write("GuildJoin", 5, 3, 10) prints "[FenretoLog] GuildJoin 5,3,10".
        Debug.Log("[FenretoLog] " + eventName + " " + string.Join(",", values));
    }

    public static void TutorialStep(string step)
    {
        Write("TutorialStep", step);
    }

    public static void ChoiceGacha(int choiceItemCode, int itemCode, int amount, int price, OptionType type1, OptionType type2, OptionType type3)
    {
        Write("ChoiceGacha", choiceItemCode, itemCode, amount, price, type1, type2, type3);
    }

    public static void PostReceive(ReceiveItem item)
    {
        Write("PostReceive", item.psn, item.itemCode, item.cnt);
    }

    public static void GuildJoin(long guildSN, int count, int level)
    {
        Write("GuildJoin", guildSN, count, level);
    }

    public static void GuildWarEnd(long gsn, long matchGuildSN, int battleOutcome, GameEndResult result)
    {
        // Only score and playTime are taken from result.
        Write("GuildWarEnd", gsn, matchGuildSN, battleOutcome, result.score, result.playTime);
    }

    public static void RankReward(string rankMode, long ranking)
    {
        Write("RankReward", rankMode, ranking);
    }
}
