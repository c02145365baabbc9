using System.Linq;
using HutongGames.PlayMaker;
using UnityEngine;
using Xunit;

namespace Raven.Tests
{
    /// <summary>
    /// Quest dialogue: the DialogThreeLine action on the project's Dialog view and dialogue table
    /// (Resources/Data/DialogData.json).
    /// </summary>
    public class DialogThreeLineTests
    {
        private static DialogThreeLine Enter(int charCode, int buttonID = 1, bool imgRight = false)
        {
            InGameData.CharItemInfo.Character.Code = charCode;
            DialogThreeLine action = new DialogThreeLine { ButtonID = buttonID, imgRight = imgRight };
            action.Fsm = new Fsm();
            action.OnEnter();
            return action;
        }

        private static void StartAt(int tableIndex)
        {
            TestScene.Start();
            InGameData.CurrentQuestDialogCount = tableIndex;
            InGameData.CurrentQuestID = 0;
        }

        private static GameObject Part(string path)
        {
            return GameObject.Find("Dialog(Clone)").transform.FindChild(path).gameObject;
        }

        private static string[] Lines()
        {
            return new[] { 1, 2, 3 }.Select(n => Part("ChatPanel/Quest/Chat_0" + n).GetComponent<UILabel>().text).ToArray();
        }

        [Theory]
        [InlineData(1000100, "Hogeol")]
        [InlineData(1000200, "Euncho")]
        [InlineData(1000300, "Baram")]
        public void ConversationShowsUpToThreeLinesOfOneSpeakerInTheCharactersText(int charCode, string name)
        {
            StartAt(0);

            Enter(charCode);
            Assert.Equal(new[] { name + ", you came at last.", "The village gate fell last night.", "Raiders came down from the hills." }, Lines());

            // The elder's fourth line comes alone: the player speaks next.
            Enter(charCode);
            Assert.Equal(new[] { "Will you help us, " + name + "?", "", "" }, Lines());

            // The player's line ends its ChatID; the next one starts a new page.
            Enter(charCode);
            Assert.Equal(new[] { "I am " + name + ". I will help.", "", "" }, Lines());
            Enter(charCode);
            Assert.Equal(new[] { "Where did the raiders go?", name + " will find them.", "" }, Lines());
        }

        [Fact]
        public void QuestCountersMoveOnPageByPageAndStayOnAnInfoMessage()
        {
            StartAt(0);
            int[][] expected =
            {
                new[] { 3, 1000001 }, new[] { 4, 1000002 }, new[] { 5, 1000002 }, new[] { 7, 1000004 },
                new[] { 8, 10204037 }, new[] { 8, 10204037 },
            };

            foreach (int[] step in expected)
            {
                Enter(1000100);
                Assert.Equal(step, new[] { InGameData.CurrentQuestDialogCount, InGameData.CurrentQuestID });
            }

            // The table's last row ends the page and the table.
            InGameData.CurrentQuestDialogCount = 11;
            Enter(1000100);
            Assert.Equal(new[] { 12, 1000005 }, new[] { InGameData.CurrentQuestDialogCount, InGameData.CurrentQuestID });
        }

        [Fact]
        public void SpeakerImageNameAndSideFollowTheRowAndImgRight()
        {
            StartAt(0);
            string nickName = DummyDataManager.Instance.DefalutUserInfo.nickName;
            DummyDataManager.Instance.DefalutUserInfo.nickName = "Rin";

            Enter(1000200, imgRight: true);
            Assert.True(Part("ChatPanel/NPC").activeSelf);
            Assert.False(Part("ChatPanel/PLAYER").activeSelf);
            Assert.Equal("2001", Part("ChatPanel/NPC/Image").GetComponent<UITexture>().mainTexture.name);
            Assert.True(Part("ChatPanel/NPC/Name_BG").activeSelf);
            Assert.Equal("Elder", Part("ChatPanel/NPC/Name").GetComponent<UILabel>().text);
            Assert.Equal(326, Part("ChatPanel/NPC").transform.localPosition.x);
            Assert.Equal(180, Part("ChatPanel/NPC/Image").transform.localRotation.eulerAngles.y);
            Assert.Equal(-400, Part("ChatPanel/Quest/Chat_01").transform.localPosition.x);

            InGameData.CurrentQuestDialogCount = 4;
            Enter(1000200);
            Assert.True(Part("ChatPanel/PLAYER").activeSelf);
            Assert.False(Part("ChatPanel/NPC").activeSelf);
            Assert.Equal("1000200", Part("ChatPanel/PLAYER/Image").GetComponent<UITexture>().mainTexture.name);
            Assert.Equal("Rin", Part("ChatPanel/PLAYER/Name").GetComponent<UILabel>().text);
            Assert.Equal(-304, Part("ChatPanel/PLAYER").transform.localPosition.x);
            Assert.Equal(0, Part("ChatPanel/PLAYER/Image").transform.localRotation.eulerAngles.y);
            Assert.Equal(-150, Part("ChatPanel/Quest/Chat_01").transform.localPosition.x);

            // An NPC without a name hides the name plate.
            InGameData.CurrentQuestDialogCount = 7;
            Enter(1000200);
            Assert.Equal("2002", Part("ChatPanel/NPC/Image").GetComponent<UITexture>().mainTexture.name);
            Assert.False(Part("ChatPanel/NPC/Name_BG").activeSelf);
            Assert.Equal("", Part("ChatPanel/NPC/Name").GetComponent<UILabel>().text);

            // An info message (NPCID 1) shows neither speaker nor the chat box.
            Enter(1000200);
            Assert.False(Part("ChatPanel/Quest").activeSelf);
            Assert.False(Part("ChatPanel/NPC").activeSelf);
            Assert.False(Part("ChatPanel/PLAYER").activeSelf);
            DummyDataManager.Instance.DefalutUserInfo.nickName = nickName;
        }

        [Fact]
        public void VoicedLinePlaysAndAutoPlayFinishesAtTheVoicesEnd()
        {
            StartAt(0);
            InGameData.CharItemInfo.Character.Code = 1000100;

            int frames = new Fsm().RunState(new DialogThreeLine { ButtonID = 1 }, 100);

            Assert.Contains("[Log] Voice Pack - Play : 1000001", Debug.Lines);
            Assert.Equal(10, frames);   // the 1 s voice at 0.1 s a frame
            Assert.False(Part("AutoPlay/Btn").activeSelf);
            Assert.False(Part("ChatPanel/FadeOut").activeSelf);

            // A player's voice carries the character's letter.
            InGameData.CurrentQuestDialogCount = 5;
            Enter(1000200);
            Assert.Contains("[Log] Voice Pack - Play : 1000002E", Debug.Lines);
            Assert.True(Part("AutoPlay/Btn").activeSelf);
        }

        [Fact]
        public void VoiceStaysSilentWithEffectSoundOff()
        {
            StartAt(0);
            OptionManager.Instance.SetEffectEnable(false);

            DialogThreeLine action = Enter(1000100);
            EngineLoop.Run(15);
            action.OnUpdate();

            Assert.False(Part("AutoPlay/Btn").activeSelf);
            Assert.False(action.Finished);
        }

        [Fact]
        public void TapOnAutoPlayFlipsTheStoredChoiceAndTheButtons()
        {
            StartAt(0);
            DialogThreeLine action = Enter(1000100, buttonID: 2);
            Assert.True(Part("AutoPlay/Btn/On").activeSelf);
            Assert.False(Part("AutoPlay/Btn/Off").activeSelf);

            EngineLoop.Tap("Top(Clone)/Dialog(Clone)/AutoPlay/Btn");
            Assert.Equal(0, PlayerPrefs.GetInt(DialogThreeLine.VOICEPACK_AUTOPLAY, 1));
            Assert.False(Part("AutoPlay/Btn/On").activeSelf);
            Assert.True(Part("AutoPlay/Btn/Off").activeSelf);
            Assert.True(Part("ChatPanel/FinishButton").activeSelf);
            for (int i = 0; i < 15; i++)
            {
                EngineLoop.Frame();
                action.OnUpdate();
            }
            Assert.False(action.Finished);  // the voice is over, but auto-play is off

            EngineLoop.Tap("Top(Clone)/Dialog(Clone)/AutoPlay/Btn");
            Assert.Equal(1, PlayerPrefs.GetInt(DialogThreeLine.VOICEPACK_AUTOPLAY, 1));
            Assert.True(Part("AutoPlay/Btn/On").activeSelf);
            action.OnUpdate();
            Assert.True(action.Finished);
        }

        [Fact]
        public void TimedLinesFinishOnTheirTimerOrAKey()
        {
            StartAt(9);
            PlayerPrefs.SetInt(DialogThreeLine.VOICEPACK_AUTOPLAY, 0);   // auto-play off
            InGameData.CharItemInfo.Character.Code = 1000100;
            Assert.Equal(18, new Fsm().RunState(new DialogThreeLine { ButtonID = 1 }, 100));   // 1.8 s

            InGameData.CharItemInfo.Character.Code = 1000300;
            Assert.Equal(14, new Fsm().RunState(new DialogThreeLine { ButtonID = 1 }, 100));   // 1.4 s

            InGameData.CurrentQuestDialogCount = 9;
            DialogThreeLine action = Enter(1000200);
            EngineLoop.Tap("Top(Clone)/Dialog(Clone)/ChatPanel/NextButton");
            action.OnUpdate();
            Assert.True(action.Finished);
            PlayerPrefs.SetInt(DialogThreeLine.VOICEPACK_AUTOPLAY, 1);
        }

        [Fact]
        public void TutorialStepsAreLoggedAndTheTutorialLayerIsUsed()
        {
            StartAt(0);
            Enter(1000100);
            Assert.Equal(13, Part("ChatPanel").layer);   // InGameTalk in Resources/Layers.txt

            GlobalVar.isTutorialPlaying = true;
            InGameData.CurrentQuestDialogCount = 5;
            Enter(1000100);
            Enter(1000100);
            InGameData.CurrentQuestDialogCount = 9;
            Enter(1000100);

            Assert.Equal(new[] { "OG0_dialog_1000001", "OG0_dialog_1000002", "OG0_dialog_1000003" },
                Debug.Lines.Where(l => l.StartsWith("[Log] [FenretoLog] TutorialStep ")).Select(l => l.Substring(32)));
            Assert.Equal(17, Part("ChatPanel").layer);   // Tutorial
            Assert.Equal(17, Part("AutoPlay").layer);
        }
    }
}
