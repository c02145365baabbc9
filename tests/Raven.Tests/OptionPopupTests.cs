/*
 * Drives the settings popup opened through UIManager.Instance.Option, tapping its buttons by their
 * hierarchy paths. The tests read back which pages are active, which buttons show their Select
 * marker, and what OptionManager stored. Every test starts a scene. Some also start a
 * ServerStandIn, because opening the Additional tab waits for a push-allow answer and the logout
 * and withdrawal buttons post PlayerWithDraw. The constructor and Dispose put the sign-in handler
 * back to a guest around every test. The areas covered are tabs, option rows and saving, in-game
 * limits, the push and vibration rows, the info links, logout, withdrawal, incremental download
 * and the tooltip.
 */
using System;
using System.IO;
using System.Linq;
using GameServer;
using UnityEngine;
using Xunit;

namespace Raven.Tests
{
    /// <summary>
    /// The settings screen (OptionPopup) on the project's Option view, opened through UIManager and
    /// tapped as a player taps it.
    /// </summary>
    public class OptionPopupTests : IDisposable
    {
        /// <summary>
        /// This is the full scene path for taps; Part uses the same path relative to the option
        /// object, without the "Option(Clone)" root.
        /// </summary>
        private const string Popup = "Option(Clone)/OptionPopup/Panel/OptionPopUp/";

        // The platform SDK stand-in keeps its sign-in for the whole run: each test starts and ends as a guest.
        public OptionPopupTests()
        {
            STPlayDraveLioHandler.Instance.LogOut();
            // Push notification use is reset to on, and its result is ignored.
            STPlayFenretoPushHandler.Instance.SetUsePushNotification(true, result => { });
        }

        public void Dispose()
        {
            STPlayDraveLioHandler.Instance.LogOut();
        }

        private static void Open()
        {
            UIManager.Instance.Option.Show(true);
            // One frame lets the popup build its pages before anything is tapped or read.
            EngineLoop.Frame();
        }

        private static void Tap(string path)
        {
            EngineLoop.Tap(Popup + path);
        }

        private static GameObject Part(string path)
        {
            return UIManager.Instance.Option.obj.transform.FindChild("OptionPopup/Panel/OptionPopUp/" + path).gameObject;
        }

        private static bool Selected(string button)
        {
            // A button counts as selected while its Select child is active.
            return Part(button + "/Select").activeSelf;
        }

        private static string[] Pages()
        {
            // Only these four pages are checked, listed in this order, so a one-element result
            // means exactly one of them is shown.
            return new[] { "Game", "Additional", "Sound", "Info" }.Where(p => Part(p).activeSelf).ToArray();
        }

        [Fact]
        public void OutOfGame_OpensOnGame_AndEachTabShowsItsPage()
        {
            TestScene.Start();
            Open();
            Assert.Equal(new[] { "Game" }, Pages());
            Assert.True(Selected("Tab/Game"));

            Tap("Tab/Sound");
            Assert.Equal(new[] { "Sound" }, Pages());
            Assert.True(Selected("Tab/Sound"));
            Assert.False(Selected("Tab/Game"));

            Tap("Tab/Info");
            Assert.Equal(new[] { "Info" }, Pages());
            Assert.Equal(GameInfo.GameVersion, Part("Info/Ver./Version").GetComponent<UILabel>().text);
            // Button_F_1 is the sprite a guest's logout button shows; after an account is linked
            // it becomes Button_F_0.
            Assert.Equal("Button_F_1", Part("Info/Logout").GetComponent<UISprite>().spriteName);
            // The grid lays its buttons out four a row: the seventh is the third of the second row.
            Vector3 cafe = Part("Info/Grid/Cafe").transform.localPosition;
            Assert.Equal(440f, cafe.x);
            Assert.Equal(-90f, cafe.y);
        }

        [Fact]
        public void GameAndSoundRows_StoreTheirOption_AndAReopenedScreenShowsIt()
        {
            TestScene.Start();
            Open();
            Tap("Game/SreenSpeed/Medium");
            Tap("Game/SreenResolution/Low");
            Tap("Game/Camera/Middle");
            Tap("Game/ViewOff/Low");
            Tap("Tab/Sound");
            Tap("Sound/BGM/Low");
            Tap("Sound/SoundEffect/Low");

            Assert.True(Selected("Game/SreenSpeed/Medium"));
            Assert.False(Selected("Game/SreenSpeed/High"));
            OptionManager options = OptionManager.Instance;
            // Stored values: Medium speed is 1, Low resolution 2, Middle camera 2; the Low rows
            // for ViewOff, BGM and effects turn those off.
            Assert.Equal(1, options._iScreenSpeed);
            Assert.Equal(2, options._iScreenResolution);
            Assert.Equal(2, options.GetIntCameraOption());
            Assert.False(options._isSleepTimeout);
            Assert.False(options._isEnableBgm);
            Assert.False(options.IsEnableEffectSound);

            // Closing saves; the options come back from the file into a new screen.
            Tap("Close");
            Application.persistentDataPath = Application.persistentDataPath;
            UIManager.Instance.Option.Show(false);
            // The screen is hidden and UIManager reset before reopening, so the selections come
            // from the stored options rather than the old objects.
            UIManager.Reset();
            Open();
            foreach (string button in new[] { "Game/SreenSpeed/Medium", "Game/SreenResolution/Low", "Game/Camera/Middle", "Game/ViewOff/Low", "Sound/BGM/Low", "Sound/SoundEffect/Low" })
                Assert.True(Selected(button), button);
            Assert.False(Selected("Sound/BGM/High"));
        }

        [Fact]
        public void AButtonCountsAsTheFirstNameItsNameHolds()
        {
            TestScene.Start();
            Open();
            Tap("Tab/Sound");
            // The handler goes by the tapped button's name, so "Btn_Low" counts as Low.
            Part("Sound/BGM/Low").name = "Btn_Low";
            Tap("Sound/BGM/Btn_Low");
            Assert.False(OptionManager.Instance._isEnableBgm);
            Assert.True(Selected("Sound/BGM/Btn_Low"));

            // "High" comes before "Low": a name holding both turns it on.
            Part("Sound/BGM/Btn_Low").name = "Low_High";
            Tap("Sound/BGM/Low_High");
            Assert.True(OptionManager.Instance._isEnableBgm);

            // A name holding neither is ignored.
            Part("Sound/BGM/Low_High").name = "Off";
            Part("Sound/BGM/High").name = "On";
            Tap("Sound/BGM/On");
            // The tap on "On" is ignored, so "Off" keeps the selection it had.
            Assert.True(Selected("Sound/BGM/Off"));
            Assert.False(Selected("Sound/BGM/On"));
        }

        [Fact]
        public void InGame_OffersGameAndSoundOnly_AndIgnoresScreenRows_QuestModeIgnoresCamera()
        {
            TestScene.Start();
            // In game, the Info and Additional tabs do not switch pages; only Game and Sound do.
            GlobalVar.InGame = true;
            Open();
            Tap("Tab/Info");
            Tap("Tab/Additional");
            Assert.Equal(new[] { "Game" }, Pages());
            Tap("Tab/Sound");
            Assert.Equal(new[] { "Sound" }, Pages());
            Tap("Tab/Game");

            Tap("Game/SreenSpeed/Low");
            Tap("Game/SreenResolution/Low");
            // Screen rows are ignored in game: both values stay 0 and Low does not become
            // selected.
            Assert.Equal(0, OptionManager.Instance._iScreenSpeed);
            Assert.Equal(0, OptionManager.Instance._iScreenResolution);
            Assert.False(Selected("Game/SreenSpeed/Low"));

            // The camera distance moves the in-game camera button at once: Auto needs none.
            Tap("Game/Camera/Long");
            // The Long camera option is stored as 3.
            Assert.Equal(3, OptionManager.Instance.GetIntCameraOption());
            Assert.True(Selected("Game/Camera/Long"));
            Assert.True(InGameInitializer.Instance.isShowCameraMoveButton);
            Tap("Game/Camera/Auto");
            Assert.False(InGameInitializer.Instance.isShowCameraMoveButton);

            // The scene is restarted in quest mode, where taps on the camera and ViewOff rows
            // change nothing.
            TestScene.Start();
            GlobalVar.InGame = true;
            GlobalVar.GameMode = EGameMode.E_GM_QUEST;
            Open();
            Tap("Game/Camera/Short");
            Assert.Equal(0, OptionManager.Instance.GetIntCameraOption());
            Assert.False(Selected("Game/Camera/Short"));
            Tap("Game/ViewOff/Low");
            Assert.False(OptionManager.Instance._isSleepTimeout);

            // A boss raid builds no camera toggle, so its camera row ignores taps too.
            TestScene.Start();
            GlobalVar.InGame = true;
            GlobalVar.GameMode = EGameMode.E_GM_BOSSRAID;
            Open();
            Tap("Game/Camera/Long");
            Assert.Equal(0, OptionManager.Instance.GetIntCameraOption());
        }

        [Fact]
        public void AdditionalTab_WaitsForThePushAllowAnswer_ThenItsRowsStoreAndSend()
        {
            using (ServerStandIn server = TestScene.Server())
            {
                TestScene.Start(server);
                Open();
                Tap("Tab/Additional");
                // The tap only starts the push-allow request, so the Game page stays up until the
                // answer arrives within 50 frames.
                Assert.Equal(new[] { "Game" }, Pages());
                Assert.True(EngineLoop.RunUntil(() => Part("Additional").activeSelf, 50));
                Assert.Equal(new[] { "Additional" }, Pages());
                // The server has no notice push stored for this player yet.
                Assert.False(OptionManager.Instance.noticePush);
                Assert.True(Selected("Additional/Notice_Push/Low"));

                // vibrateCount counts device vibrations: turning a row off does not vibrate, and
                // turning Vibration on vibrates once.
                int vibrations = NativeUtils.vibrateCount;
                Tap("Additional/Vibration/Low");
                Tap("Additional/Macro_Vibration/Low");
                Assert.False(OptionManager.Instance.vibration);
                Assert.False(OptionManager.Instance.macroVibration);
                Assert.Equal(vibrations, NativeUtils.vibrateCount);
                Tap("Additional/Vibration/High");
                Assert.True(OptionManager.Instance.vibration);
                Assert.Equal(vibrations + 1, NativeUtils.vibrateCount);

                // Ticket and cube pushes are game pushes: off only when both are off.
                Tap("Additional/Ticket_Push/Low");
                // Each push-row change posts a set request; Requests[0] was the get made when the
                // tab opened.
                Assert.True(EngineLoop.RunUntil(() => server.Requests.Count == 2, 50));
                Assert.Contains("\"allowGamePush\":true", server.Requests[1]);
                Tap("Additional/Cube_Push/Low");
                Assert.True(EngineLoop.RunUntil(() => server.Requests.Count == 3, 50));
                Assert.Contains("\"allowGamePush\":false", server.Requests[2]);
                Assert.False(OptionManager.Instance.ticketPush);
                Assert.True(Selected("Additional/Cube_Push/Low"));

                // The notice row can be switched back on, and its High button then shows as
                // selected.
                Tap("Additional/Notice_Push/High");
                Assert.True(Selected("Additional/Notice_Push/High"));
            }
        }

        [Fact]
        public void AdditionalTab_StaysShut_WithoutAnAnswer_AndOpensAtOnceWithoutARegistrationId()
        {
            // The port is taken from a server that is disposed at once, so the push request never
            // gets an answer and the tab stays shut after 20 frames.
            int port;
            using (ServerStandIn server = TestScene.Server())
                port = server.Port;
            TestScene.Start();
            GameClient.fenretoPush.requestURL = string.Format("http://127.0.0.1:{0}/push", port);
            Open();
            Tap("Tab/Additional");
            EngineLoop.Run(20);
            Assert.Equal(new[] { "Game" }, Pages());

            // Without a registration ID the get answers null at once, so the same tap opens the
            // page.
            GameClient.Instance.registrationID = null;
            Tap("Tab/Additional");
            Assert.Equal(new[] { "Additional" }, Pages());
        }

        [Fact]
        public void CubeAndTicketRows_FollowTheirContentSwitches()
        {
            TestScene.Start();
            // A null registration ID lets the Additional tab open immediately with no server; the
            // cube content switch being off hides its row.
            GameClient.Instance.registrationID = null;
            GameClient.Contents_On_Off_Data.Contents_On_Off_CubePush = false;
            Open();
            Tap("Tab/Additional");
            Assert.False(Part("Additional/Cube_Push").activeSelf);
            Assert.True(Part("Additional/Ticket_Push").activeSelf);

            // A switch turned off while the screen is up makes the row's taps do nothing.
            GameClient.Contents_On_Off_Data.Contents_On_Off_TicketPush = false;
            Tap("Additional/Ticket_Push/Low");
            // The ticket row ignores the tap, so ticketPush stays on and High stays selected.
            Assert.True(OptionManager.Instance.ticketPush);
            Assert.True(Selected("Additional/Ticket_Push/High"));
        }

        [Fact]
        public void InfoButtons_OpenTheirPageOrView()
        {
            TestScene.Start();
            Open();
            Tap("Tab/Info");
            // All eight buttons are tapped first; each one either logs an NMUiView or OpenURL call
            // or builds a view, and these are checked afterwards.
            foreach (string button in new[] { "ServiceCenter", "GameGuide", "Notice", "Hungry", "Policy", "Cafe", "Attendance", "WebToon" })
                Tap("Info/Grid/" + button);

            GameClient.Settings settings = GameClient.Instance.settings;
            Assert.Contains("[Log] NMUiView customer support Home", Debug.Lines);
            Assert.Contains("[Log] NMUiView customer support Guide", Debug.Lines);
            Assert.Contains("[Log] NMUiView notice Notice", Debug.Lines);
            Assert.Contains("[Log] OpenURL " + settings.hungryAppURL, Debug.Lines);
            Assert.Contains("[Log] OpenURL " + settings.policyURL, Debug.Lines);
            Assert.Contains("[Log] OpenURL " + settings.cafeURL, Debug.Lines);
            Assert.NotNull(GameObject.Find("Attendance(Clone)"));
            // Attendance is built as its own root object, while WebToon is built under the option
            // object.
            Assert.NotNull(GameObject.Find("Option(Clone)/WebToon"));
        }

        [Fact]
        public void Logout_AGuestConfirmsAWithdrawal_ALinkedAccountJustConfirms()
        {
            using (ServerStandIn server = TestScene.Server())
            {
                TestScene.Start(server);
                Open();
                Tap("Tab/Info");
                int restarts = STPlayDraveLioHandler.Instance.restartCount;

                // A guest's logout asks about withdrawing instead: ButtonB backs out, and ButtonA
                // posts PlayerWithDraw and then restarts once.
                Tap("Info/Logout");
                Assert.Equal(StringTable.Get("Msg_Guest_CannotLogout"), TestScene.MessageBoxText());
                EngineLoop.Tap("MessageBox(Clone)/Buttons/ButtonB");
                Tap("Info/Logout");
                EngineLoop.Tap("MessageBox(Clone)/Buttons/ButtonA");
                Assert.True(EngineLoop.RunUntil(() => STPlayDraveLioHandler.Instance.restartCount == restarts + 1, 50));
                Assert.Single(server.Requests);
                Assert.StartsWith("POST /game/PlayerWithDraw", server.Requests[0]);

                // Linking an account makes the logout button a plain one.
                Tap("Info/CIDConnection");
                // Tapping Google in the link popup links the account and closes the popup.
                EngineLoop.Tap("CIDConnectionPopup(Clone)/Google");
                Assert.Null(GameObject.Find("CIDConnectionPopup(Clone)"));
                Assert.Equal("Button_F_0", Part("Info/Logout").GetComponent<UISprite>().spriteName);

                Tap("Info/Logout");
                Assert.Equal(StringTable.Get("Msg_Logout"), TestScene.MessageBoxText());
                // A linked account's logout restarts at once, sends no request and clears the
                // Google channel ID.
                EngineLoop.Tap("MessageBox(Clone)/Buttons/ButtonA");
                Assert.Equal(restarts + 2, STPlayDraveLioHandler.Instance.restartCount);
                Assert.Null(STPlayDraveLioHandler.Instance.GetChannelIDGooglePlus());
                Assert.Single(server.Requests);
            }
        }

        [Fact]
        public void Withdrawal_AsksAGuestWithTheGuestText_AndSignsOutOnlyOnceWithdrawn()
        {
            using (ServerStandIn server = TestScene.Server())
            {
                TestScene.Start(server);
                Open();
                Tap("Tab/Info");
                int restarts = STPlayDraveLioHandler.Instance.restartCount;

                Tap("Info/Grid/OUT");
                Assert.Equal(StringTable.Get("Msg_AskWithdrawal"), TestScene.MessageBoxText());
                // A refused withdrawal (code 1) is still sent, but no restart follows.
                server.Responses["PlayerWithDraw"] = "{\"resultCode\":1}";
                EngineLoop.Tap("MessageBox(Clone)/Buttons/ButtonA");
                Assert.True(EngineLoop.RunUntil(() => server.Requests.Count == 1, 50));
                EngineLoop.Run(2);
                Assert.Equal(restarts, STPlayDraveLioHandler.Instance.restartCount);

                // Once an account is linked the confirm text changes; the default answer succeeds,
                // the game restarts, and the Facebook channel ID is cleared.
                STPlayDraveLioHandler.Instance.ConnectToFacebook(null);
                Tap("Info/Grid/OUT");
                Assert.Equal(StringTable.Get("Popup_GameWithdrawal"), TestScene.MessageBoxText());
                server.Responses.Remove("PlayerWithDraw");
                EngineLoop.Tap("MessageBox(Clone)/Buttons/ButtonA");
                Assert.True(EngineLoop.RunUntil(() => STPlayDraveLioHandler.Instance.restartCount == restarts + 1, 50));
                Assert.Null(STPlayDraveLioHandler.Instance.GetChannelIDFacebook());
            }
        }

        [Fact]
        public void IncrementalDownload_OpensThePanelWhileBundlesRemain_ElseSaysComplete()
        {
            TestScene.Start();
            Open();
            Tap("Tab/Info");
            // With no bundles on disk the download panel opens and no message box shows.
            Tap("Info/Grid/IncrementalDownload");
            GameObject panel = GameObject.Find("Option(Clone)/IncrementalDownload");
            Assert.NotNull(panel);
            Assert.Null(TestScene.MessageBoxText());

            panel.SetActive(false);
            string folder = Path.Combine(Application.persistentDataPath, "Bundles");
            Directory.CreateDirectory(folder);
            // An empty file is written for the second word of every "FullPackage " line in the
            // bundle list, so no bundle remains and the button shows the completion message
            // instead of the panel.
            foreach (string line in (Resources.Load("Data/BundleList") as TextAsset).text.Split('\n').Where(l => l.StartsWith("FullPackage ")))
                File.WriteAllText(Path.Combine(folder, line.Split(' ')[1]), string.Empty);
            Tap("Info/Grid/IncrementalDownload");
            Assert.False(panel.activeSelf);
            Assert.Equal(StringTable.Get("Gmt_Dialog_Download_Complete"), TestScene.MessageBoxText());
        }

        [Fact]
        public void Tooltip_ShowsItsTextUntilTapped()
        {
            TestScene.Start();
            Open();
            // The tooltip button builds a ToolTip(Clone) with the camera help text, and tapping
            // the tooltip hides it.
            Tap("Game/Camera/Tooltip");
            GameObject tip = GameObject.Find("ToolTip(Clone)");
            Assert.Equal(StringTable.Get("Help_TooltipCamera"), tip.transform.FindChild("Label").GetComponent<UILabel>().text);
            EngineLoop.Tap("ToolTip(Clone)");
            Assert.False(tip.activeSelf);
        }
    }
}
