/*
 * Drives the push-allow get and set requests on GameClient.fenretoPush against a local
 * ServerStandIn. Each test starts a scene with TestScene.Start, fires a request and pumps frames
 * with EngineLoop until the callback runs or a frame budget runs out. The checks cover what the
 * callback receives, whether the loading view is up, which message box shows, and what the server
 * recorded. The paths are a normal set then get, a missing registration ID, an unreachable server,
 * offline retry, and offline cancel leading to a restart.
 */
using GameServer;
using UnityEngine;
using Xunit;

namespace Raven.Tests
{
    public class FenretoPushTests
    {
        /// <summary>
        /// The loading view counts as shown while its instantiated "Loading(Clone)" object exists.
        /// </summary>
        private static bool LoadingShown()
        {
            return GameObject.Find("Loading(Clone)") != null;
        }

        [Fact]
        public void SetThenGet_GivesBackTheFlags_WithLoadingWhileRunning()
        {
            using (ServerStandIn server = TestScene.Server())
            {
                TestScene.Start(server);
                FenretoPush.ProtocolSetPushAllow.Res setRes = null;
                // The loading view must already be up when this call returns, because it is
                // asserted before any frame runs.
                GameClient.fenretoPush.RequestSetPushAllow(true, false, true, res => setRes = res);
                Assert.True(LoadingShown());
                // RunUntil returns false once 50 frames pass without an answer, so a hung request
                // fails the test instead of blocking it.
                Assert.True(EngineLoop.RunUntil(() => setRes != null, 50));
                Assert.True(setRes.success);
                Assert.False(LoadingShown());

                FenretoPush.ProtocolGetPushAllow.Res getRes = null;
                GameClient.fenretoPush.RequestGetPushAllow(res => getRes = res);
                Assert.True(EngineLoop.RunUntil(() => getRes != null, 50));
                Assert.True(getRes.success);
                Assert.Equal(STPlayDraveLioHandler.Instance.GetPID(), getRes.resultData.userKey);
                // The flags come back in the order they were set (notice, game, night): true,
                // false, true.
                Assert.True(getRes.resultData.allowNoticePush);
                Assert.False(getRes.resultData.allowGamePush);
                Assert.True(getRes.resultData.allowNightNoticePush);
                // Requests[1] is the second call, the get, and it must carry the client's
                // registration ID.
                Assert.Contains("registrationId=" + GameClient.Instance.registrationID, server.Requests[1]);
            }
        }

        [Fact]
        public void NoRegistrationId_GivesNullAtOnce()
        {
            TestScene.Start();
            GameClient.Instance.registrationID = null;
            bool called = false;
            // got starts non-null so that a null answer is visible; with no registration ID both
            // requests call back synchronously, before any frame.
            object got = new object();
            GameClient.fenretoPush.RequestGetPushAllow(res => { called = true; got = res; });
            Assert.True(called);
            Assert.Null(got);
            called = false;
            GameClient.fenretoPush.RequestSetPushAllow(true, true, true, res => { called = true; got = res; });
            Assert.True(called);
            Assert.Null(got);
        }

        [Fact]
        public void ServerDown_GivesNull_AndFirstRequestWaitsForTheNotice()
        {
            // The port is taken from a server that is disposed at once, so the push URL below
            // points at a closed port and every request fails.
            int port;
            using (ServerStandIn server = TestScene.Server())
                port = server.Port;
            TestScene.Start();
            GameClient.fenretoPush.requestURL = string.Format("http://127.0.0.1:{0}/push", port);

            bool got = false;
            // An ordinary failed request answers null and shows no message box.
            GameClient.fenretoPush.RequestGetPushAllow(res => { got = true; Assert.Null(res); });
            Assert.True(EngineLoop.RunUntil(() => got, 20));
            Assert.Null(TestScene.MessageBoxText());

            // With isFirstRequest set, the failure first shows the JoinSubs_PushFalse notice and
            // holds the callback until OK is tapped.
            GameClient.fenretoPush.isFirstRequest = true;
            got = false;
            GameClient.fenretoPush.RequestSetPushAllow(true, true, true, res => { got = true; Assert.Null(res); });
            EngineLoop.Run(20);
            Assert.False(got);
            Assert.Equal(LoginStringTable.Get("JoinSubs_PushFalse"), TestScene.MessageBoxText());
            EngineLoop.Tap("MessageBox(Clone)/Buttons/ButtonOK");
            Assert.True(EngineLoop.RunUntil(() => got, 20));
            Assert.False(LoadingShown());
        }

        [Fact]
        public void Offline_AsksRetryOrCancel_AndWaitsUntilOnline()
        {
            using (ServerStandIn server = TestScene.Server())
            {
                TestScene.Start(server);
                // While offline nothing is sent: the retry-or-cancel box shows and the loading
                // view stays up.
                NativeUtils.internetConnected = false;
                FenretoPush.ProtocolGetPushAllow.Res got = null;
                GameClient.fenretoPush.RequestGetPushAllow(res => got = res);
                EngineLoop.Run(100);
                Assert.Equal(LoginStringTable.Get("Gmt_TryConnection"), TestScene.MessageBoxText());
                Assert.True(LoadingShown());
                Assert.Empty(server.Requests);

                // Retry while still offline: the box comes back after the 5 s pause.
                EngineLoop.Tap("MessageBox(Clone)/Buttons/ButtonA");
                EngineLoop.Run(60);
                Assert.Equal(LoginStringTable.Get("Gmt_TryConnection"), TestScene.MessageBoxText());

                // Once online, the next Retry sends exactly one request, and the loading view is
                // removed after its answer.
                NativeUtils.internetConnected = true;
                EngineLoop.Tap("MessageBox(Clone)/Buttons/ButtonA");
                Assert.True(EngineLoop.RunUntil(() => got != null, 100));
                Assert.True(got.success);
                Assert.Single(server.Requests);
                Assert.False(LoadingShown());
            }
        }

        [Fact]
        public void Offline_Cancel_TellsTheServerErrorAndRestarts()
        {
            TestScene.Start();
            NativeUtils.internetConnected = false;
            GameClient.fenretoPush.RequestGetPushAllow(res => { });
            // Two frames let the retry-or-cancel box appear before Cancel (ButtonB) is tapped.
            EngineLoop.Run(2);
            int restarts = STPlayDraveLioHandler.Instance.restartCount;
            EngineLoop.Tap("MessageBox(Clone)/Buttons/ButtonB");
            Assert.Equal(LoginStringTable.Get("Gmt_ServerError"), TestScene.MessageBoxText());
            // ApplicationQuitPopup stays set while the server-error box is up, and tapping OK both
            // clears it and restarts once.
            Assert.True(GlobalVar.ApplicationQuitPopup);
            EngineLoop.Tap("MessageBox(Clone)/Buttons/ButtonOK");
            Assert.Equal(restarts + 1, STPlayDraveLioHandler.Instance.restartCount);
            Assert.False(GlobalVar.ApplicationQuitPopup);
        }
    }
}
