// The start: does the engine's part. It boots the engine stand-in with a GameObject holding
// GameClient, as the first scene would, then runs the commands on its command line:
//   open <screen>            show a UIManager entry (Option, SubButtonPopup, ...) and run a frame
//   tap <object path>        tap an active object, as NGUI's camera does, and run a frame
//   ingame [mode]            play in game (GlobalVar.InGame) in a game mode such as E_GM_QUEST
//   network on|off           the device's connection
//   pushget                  ask the push server for the push flags
//   pushset <n> <g> <night>  send the three push flags (true/false)
//   dialog [field=value ...] run DialogThreeLine as a PlayMaker state; fields: ButtonID, imgRight,
//                            infoOnly, time, Skip, and char=<character code>, count=<table index>
//   frames <n>               run n frames
//   dump                     print the screen and the log
// Example: dotnet run --project examples/Host -- open Option tap Option(Clone)/OptionPopup/... dump
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using HutongGames.PlayMaker;
using UnityEngine;

public static class Program
{
    private static int logPrinted;

    public static int Main(string[] args)
    {
        new GameObject("GameClient", typeof(GameClient));
        EngineLoop.Frame();

        Queue<string> words = new Queue<string>(args);
        while (words.Count > 0)
        {
            string command = words.Dequeue();
            switch (command)
            {
                case "open":
                    string screen = words.Dequeue();
                    ((UIManager.Entry)typeof(UIManager).GetField(screen).GetValue(UIManager.Instance)).Show(true);
                    EngineLoop.Run(2);
                    break;
                case "tap":
                    EngineLoop.Tap(words.Dequeue());
                    EngineLoop.Run(2);
                    break;
                case "ingame":
                    GlobalVar.InGame = true;
                    if (words.Count > 0 && words.Peek().StartsWith("E_GM_"))
                        GlobalVar.GameMode = (EGameMode)Enum.Parse(typeof(EGameMode), words.Dequeue());
                    break;
                case "network":
                    NativeUtils.internetConnected = words.Dequeue() == "on";
                    break;
                case "pushget":
                    bool gotFlags = false;
                    GameClient.fenretoPush.RequestGetPushAllow(res =>
                    {
                        gotFlags = true;
                        Console.WriteLine(res == null ? "pushget: null" : string.Format("pushget: success={0} notice={1} game={2} night={3}",
                            res.success, res.resultData.allowNoticePush, res.resultData.allowGamePush, res.resultData.allowNightNoticePush));
                    });
                    EngineLoop.RunUntil(() => gotFlags, 300);
                    break;
                case "pushset":
                    bool notice = bool.Parse(words.Dequeue()), game = bool.Parse(words.Dequeue()), night = bool.Parse(words.Dequeue());
                    bool setDone = false;
                    GameClient.fenretoPush.RequestSetPushAllow(notice, game, night, res =>
                    {
                        setDone = true;
                        Console.WriteLine(res == null ? "pushset: null" : "pushset: success=" + res.success);
                    });
                    EngineLoop.RunUntil(() => setDone, 300);
                    break;
                case "dialog":
                    DialogThreeLine action = new DialogThreeLine();
                    action.ButtonID = 0;
                    while (words.Count > 0 && words.Peek().Contains("="))
                        SetDialogField(action, words.Dequeue());
                    int frames = new Fsm().RunState(action, 600);
                    Console.WriteLine("dialog finished after {0} frame(s)", frames);
                    break;
                case "frames":
                    EngineLoop.Run(int.Parse(words.Dequeue()));
                    break;
                case "dump":
                    Dump();
                    break;
                default:
                    Console.Error.WriteLine("unknown command: " + command);
                    return 2;
            }
        }
        // The engine saves the player settings when the app quits.
        PlayerPrefs.Save();
        return 0;
    }

    private static void SetDialogField(DialogThreeLine action, string assignment)
    {
        string name = assignment.Substring(0, assignment.IndexOf('='));
        string value = assignment.Substring(name.Length + 1);
        if (name == "char")
            InGameData.CharItemInfo.Character.Code = int.Parse(value);
        else if (name == "count")
            InGameData.CurrentQuestDialogCount = int.Parse(value);
        else if (name == "ButtonID")
            action.ButtonID = int.Parse(value);
        else
        {
            FieldInfo field = typeof(DialogThreeLine).GetField(name);
            field.SetValue(action, Convert.ChangeType(value, field.FieldType, CultureInfo.InvariantCulture));
        }
    }

    private static void Dump()
    {
        Console.WriteLine("--- screen ---");
        Console.Write(EngineLoop.Dump());
        Console.WriteLine("--- log ---");
        for (; logPrinted < UnityEngine.Debug.Lines.Count; logPrinted++)
            Console.WriteLine(UnityEngine.Debug.Lines[logPrinted]);
    }
}
