using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's texts by key, from Resources/Data/StringTable.txt ("key", a tab, the text, a line).
/// A key that is not in the table gives the key itself.
/// </summary>
public static class StringTable
{
    private static Dictionary<string, string> table;

    public static string Get(string key)
    {
        if (table == null)
            table = Load("Data/StringTable");
        string text;
        return table.TryGetValue(key, out text) ? text : key;
    }

    internal static Dictionary<string, string> Load(string path)
    {
        Dictionary<string, string> result = new Dictionary<string, string>();
        foreach (string line in (Resources.Load(path) as TextAsset).text.Split('\n'))
        {
            int tab = line.IndexOf('\t');
            if (tab > 0)
                result[line.Substring(0, tab)] = line.Substring(tab + 1).TrimEnd('\r').Replace("\\n", "\n");
        }
        return result;
    }
}

/// <summary>
/// The texts of the login and connection screens, from Resources/Data/LoginStringTable.txt.
/// </summary>
public static class LoginStringTable
{
    private static Dictionary<string, string> table;

    public static string Get(string key)
    {
        if (table == null)
            table = StringTable.Load("Data/LoginStringTable");
        string text;
        return table.TryGetValue(key, out text) ? text : key;
    }
}
