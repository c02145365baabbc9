/*
 * Exercises the static HttpGameServer helpers against a ServerStandIn that records each call as
 * "POST /game/<protocol> <json body>" and answers from its per-protocol Responses table. When a
 * protocol has no entry, the answer parses with resultCode 0. Requests are queued and sent one at
 * a time in call order, so a test can fire several before running a frame. Besides the bodies
 * sent, the tests check effects applied before the callback runs: player data, the current guild,
 * the mail mark and "[FenretoLog]" log lines. They also check the reactions to a network error, an
 * unreadable answer, and HTTP statuses that lead to a retry prompt or a restart.
 */
using System;
using System.Collections.Generic;
using GameServer;
using UnityEngine;
using Xunit;
using static HttpGameServer;

namespace Raven.Tests
{
    /// <summary>
    /// The game API client: each group's helpers posted to the server stand-in, and the failure
    /// reactions.
    /// </summary>
    public class HttpGameServerTests
    {
        /// <summary>Calls a helper and runs frames until its ret has the answer.</summary>
        private static T Call<T>(Action<Action<T>> request) where T : class
        {
            // got is tracked apart from res because null is a valid answer, and waiting on res
            // alone would hang on it.
            T res = null;
            bool got = false;
            request(r => { res = r; got = true; });
            Assert.True(EngineLoop.RunUntil(() => got));
            return res;
        }

        private static string Last(ServerStandIn server)
        {
            // The newest recorded request is the one the latest helper sent.
            return server.Requests[server.Requests.Count - 1];
        }

        private static bool Logged(string line)
        {
            // Debug.Lines collects log output; the FenretoLog lines are the game-event records the
            // helpers write after success.
            return Debug.Lines.Contains("[Log] [FenretoLog] " + line);
        }

        [Fact]
        public void FriendRequestsArePostedInTurnAndAnswered()
        {
            using (ServerStandIn server = TestScene.Server())
            {
                TestScene.Start(server);
                // A nonzero resultCode such as 4 still reaches the callback unchanged.
                server.Responses["ConfirmFriendShip"] = "{\"resultCode\":4}";
                int answered = 0;
                ProtocolConfirmFriendShip.Res confirm = null;

                // Both are queued before any frame runs: they go out one at a time, in order.
                RequestGiveFriendShipAll("Ari", new List<long> { 1, 2 }, res => answered++);
                RequestConfirmFriendShip(9, res => { confirm = res; answered++; });
                Assert.True(EngineLoop.RunUntil(() => answered == 2));

                Assert.Equal(new[]
                {
                    "POST /game/GiveFriendShipAll {\"fromNickName\":\"Ari\",\"usnList\":[1,2]}",
                    "POST /game/ConfirmFriendShip {\"buddyUSN\":9}",
                }, server.Requests);
                Assert.Equal(4, confirm.resultCode);
            }
        }

        [Fact]
        public void InviteCodeSendsTheDeviceKeyAndTheKeysAsWritten()
        {
            using (ServerStandIn server = TestScene.Server())
            {
                TestScene.Start(server);
                Assert.NotNull(Call<ProtocolInviteCodeSend.Res>(r => InviteCodeSend("ABCD", r)));
                // The device key is added by the helper from NativeUtils, not passed in by the
                // caller.
                Assert.Equal("POST /game/InviteCodeSend {\"inviteCode\":\"ABCD\",\"deviceKey\":\"" + NativeUtils.GetDeviceKey() + "\"}", Last(server));

                // These helpers take only a callback, so their method groups fit Call directly,
                // and the keys in their bodies are fixed inside the helpers.
                Call<ProtocolGetInviteRewards.Res>(GetInviteRewards);
                Assert.Equal("POST /game/GetInviteRewards {\"key\":\"inviteCodeReward\"}", Last(server));
                Call<ProtocolGetInviteMessage.Res>(GetInviteMessage);
                Assert.Equal("POST /game/GetInviteMessage {\"key\":\"InviteCodeMsg\"}", Last(server));
            }
        }

        [Fact]
        public void ReloadAllUpdatesThePlayerBeforeRet()
        {
            using (ServerStandIn server = TestScene.Server())
            {
                TestScene.Start(server);
                // ReloadAll copies userInfo and gameUser into DummyDataManager before calling
                // back, so the callback below reads "Bo/Gold".
                server.Responses["ReloadAll"] = "{\"resultCode\":0,\"userInfo\":{\"usn\":42,\"nickName\":\"Bo\"},\"gameUser\":{\"BattleNormalLeagueGrade\":\"Gold\"}}";
                string seen = null;

                // The wrapper reads the player data inside the helper's callback, then hands the
                // answer on to Call.
                Call<ProtocolReloadAll.Res>(r => RequestReloadAll(res =>
                {
                    seen = DummyDataManager.Instance.DefalutUserInfo.nickName + "/" + DummyDataManager.Instance.GameUser.BattleNormalLeagueGrade;
                    r(res);
                }));

                Assert.Equal("Bo/Gold", seen);
                Call<ProtocolRechargeLife.Res>(RequestRechargeLife);
                Assert.Equal("POST /game/RechargeLife {}", Last(server));
            }
        }

        [Fact]
        public void PostCountSetsTheMailMarkOnlyOnSuccess()
        {
            using (ServerStandIn server = TestScene.Server())
            {
                TestScene.Start(server);
                // The mark is cleared first, so the successful count has to set it.
                UITopBar.Instance.hasNewPost = false;
                server.Responses["PostCount"] = "{\"resultCode\":0,\"count\":3}";
                UITopBar.Instance.CheckPostNewIcon();
                Assert.True(EngineLoop.RunUntil(() => UITopBar.Instance.hasNewPost));

                server.Responses["PostCount"] = "{\"resultCode\":5}";
                UITopBar.Instance.CheckPostNewIcon();
                // With no callback to wait on, the test waits until the second request is recorded
                // and the queue is idle; the failed count (code 5) leaves the mark as it was.
                Assert.True(EngineLoop.RunUntil(() => server.Requests.Count == 2 && !HttpGameServer.Instance.processing));
                Assert.True(UITopBar.Instance.hasNewPost);
            }
        }

        [Fact]
        public void ConfirmedMailIsLoggedOnlyOnSuccess()
        {
            using (ServerStandIn server = TestScene.Server())
            {
                TestScene.Start(server);
                // Only psn is sent, while psn, itemCode and cnt are logged as "PostReceive
                // psn,itemCode,cnt".
                ReceiveItem a = new ReceiveItem { psn = 11, itemCode = 500, cnt = 2 };
                ReceiveItem b = new ReceiveItem { psn = 12, itemCode = 501, cnt = 1 };
                ReceiveItem c = new ReceiveItem { psn = 13, itemCode = 502, cnt = 9 };

                Call<ProtocolPostConfirm.Res>(r => RequestPostConfirm(a, 1, r));
                Assert.Equal("POST /game/PostConfirm {\"psn\":11,\"selectVal\":1}", Last(server));
                Assert.True(Logged("PostReceive 11,500,2"));

                // The body takes psn from the item and the next six numbers in order; the last
                // number passed does not appear in it.
                Call<ProtocolPostSelectConfirm.Res>(r => RequestPostSelectConfirm(b, 900, 501, 3, 1, 2, 3, 6, r));
                Assert.Equal("POST /game/PostSelectConfirm {\"psn\":12,\"choiceItemCode\":900,\"itemCode\":501,\"optionCnt\":3,\"optionType1\":1,\"optionType2\":2,\"optionType3\":3}", Last(server));
                Assert.True(Logged("PostReceive 12,501,1"));

                // PostConfirmAll sends only the list of psns but logs each item, as the line for c
                // shows.
                Call<ProtocolPostConfirmAll.Res>(r => RequestPostConfirmAll(new List<ReceiveItem> { a, c }, r));
                Assert.Equal("POST /game/PostConfirmAll {\"psnList\":[11,13]}", Last(server));
                Assert.True(Logged("PostReceive 13,502,9"));

                // The log is cleared so the failed confirm below can be shown to write no
                // PostReceive line.
                Debug.Lines.Clear();
                server.Responses["PostConfirm"] = "{\"resultCode\":3}";
                Assert.Equal(3, Call<ProtocolPostConfirm.Res>(r => RequestPostConfirm(a, 1, r)).resultCode);
                Assert.DoesNotContain(Debug.Lines, l => l.Contains("PostReceive"));
            }
        }

        [Fact]
        public void MyGuildInfoSetsTheGuildTheOtherGuildCallsSend()
        {
            using (ServerStandIn server = TestScene.Server())
            {
                TestScene.Start(server);
                server.Responses["Guild_MyGuildInfo"] = "{\"resultCode\":0,\"guildInfo\":{\"guildSN\":77,\"guildName\":\"Owls\"}}";
                // A successful answer replaces GameClient.MyGuildManager.MyGuildInfo, and later
                // guild helpers take guildSN 77 from it rather than from a parameter.
                Call<ProtocolGuild_MyGuildInfo.Res>(RequestMyGuildInfo);
                Assert.Equal("Owls", GameClient.MyGuildManager.MyGuildInfo.guildName);

                // true is sent as autoFlag "Y", and the reject helper sends a fixed guildConsent
                // of 2.
                Call<ProtocolGuild_ChangeAutoConsentFlag.Res>(r => RequestChangeAutoConsentFlag(true, r));
                Assert.Equal("POST /game/Guild_ChangeAutoConsentFlag {\"guildSN\":77,\"autoFlag\":\"Y\"}", Last(server));
                Call<ProtocolGuild_RejectApplicant.Res>(r => RequestRejectApplicant(8, r));
                Assert.Equal("POST /game/Guild_RejectApplicant {\"consentUSN\":8,\"guildSN\":77,\"guildConsent\":2}", Last(server));

                // count and level are logged, not sent.
                Call<ProtocolGuild_JoinGuild.Res>(r => RequestJoinGuild(2, 30, 91, "Bo", r));
                Assert.Equal("POST /game/Guild_JoinGuild {\"guildSN\":91}", Last(server));
                // The log order is guild SN, then count, then level: 91,2,30.
                Assert.True(Logged("GuildJoin 91,2,30"));

                // A refused answer keeps the guild the player has.
                server.Responses["Guild_MyGuildInfo"] = "{\"resultCode\":6,\"guildInfo\":{\"guildSN\":5}}";
                Call<ProtocolGuild_MyGuildInfo.Res>(RequestMyGuildInfo);
                // The guild with SN 5 in the refused answer (code 6) is not applied, so 77
                // remains.
                Assert.Equal(77, GameClient.MyGuildManager.MyGuildInfo.guildSN);
            }
        }

        [Fact]
        public void GuildWarStartsAndEndsWithTheResultLogged()
        {
            using (ServerStandIn server = TestScene.Server())
            {
                TestScene.Start(server);
                Call<ProtocolGuildWar_StartBattleGuild.Res>(r => RequestStartBattleGuild(77, 1, 2, 3, r));
                Assert.Equal("POST /game/GuildWar_StartBattleGuild {\"guildSN\":77,\"buffItemCode1\":1,\"buffItemCode2\":2,\"buffItemCode3\":3}", Last(server));

                GameEndResult result = new GameEndResult { score = 1200, playTime = 95 };
                // Only gsn, matchGuildSN and the outcome are sent; the score and play time from
                // the result are added to the log line after them.
                Call<ProtocolGuildWar_EndBattleGuild.Res>(r => RequestEndBattleGuild(400, 88, 1, result, r));
                Assert.Equal("POST /game/GuildWar_EndBattleGuild {\"gsn\":400,\"matchGuildSN\":88,\"battleOutcome\":1}", Last(server));
                Assert.True(Logged("GuildWarEnd 400,88,1,1200,95"));
            }
        }

        [Theory]
        [InlineData(0, "Ranking_Reward_Popup")]
        [InlineData(2, "Ranking_NoReward_Popup")]
        [InlineData(5, "Ranking_NoReward_Popup")]
        [InlineData(13, "Msg_BreakTime_rwd")]
        public void RankRewardTellsTheOutcomeThenRefreshesTheMailMark(int code, string textKey)
        {
            using (ServerStandIn server = TestScene.Server())
            {
                TestScene.Start(server);
                // Code 0 shows the reward popup, 2 and 5 the no-reward popup and 13 its own text,
                // and in every case a PostCount follows to refresh the mail mark.
                server.Responses["RankReward"] = "{\"resultCode\":" + code + "}";
                server.Responses["PostCount"] = "{\"resultCode\":0,\"count\":1}";
                UITopBar.Instance.hasNewPost = false;
                bool completed = false;

                RequestRankReward("Gold", 17, () => completed = true);
                Assert.True(EngineLoop.RunUntil(() => completed && UITopBar.Instance.hasNewPost));

                Assert.Equal(StringTable.Get(textKey), TestScene.MessageBoxText());
                Assert.Equal(new[] { "POST /game/RankReward {\"rankMode\":\"Gold\"}", "POST /game/PostCount {}" }, server.Requests);
                // The RankReward log line is written only for code 0.
                Assert.Equal(code == 0, Logged("RankReward Gold,17"));
            }
        }

        [Fact]
        public void CheckRankRewardSendsThePlayersGrade()
        {
            using (ServerStandIn server = TestScene.Server())
            {
                TestScene.Start(server);
                // The rank mode is read from the player's grade when the helper is called.
                DummyDataManager.Instance.GameUser.BattleNormalLeagueGrade = "Silver";
                Call<ProtocolCheckRankReward.Res>(RequestCheckRankReward);
                Assert.Equal("POST /game/CheckRankReward {\"rankMode\":\"Silver\"}", Last(server));
            }
        }

        [Fact]
        public void WithdrawalShowsTheLoadingViewOnlyWhenAsked()
        {
            using (ServerStandIn server = TestScene.Server())
            {
                TestScene.Start(server);
                bool got = false;
                // With useLoading the view appears as soon as the call returns and is gone after
                // the answer; without it, it is never created.
                RequestPlayerWithDraw(useLoading: true, callback: res => got = res != null);
                Assert.NotNull(GameObject.Find("Loading(Clone)"));
                Assert.True(EngineLoop.RunUntil(() => got));
                Assert.Null(GameObject.Find("Loading(Clone)"));
                Assert.Equal("POST /game/PlayerWithDraw {}", Last(server));

                got = false;
                RequestPlayerWithDraw(useLoading: false, callback: res => got = res != null);
                Assert.Null(GameObject.Find("Loading(Clone)"));
                Assert.True(EngineLoop.RunUntil(() => got));
            }
        }

        [Fact]
        public void NetworkErrorGivesNull()
        {
            // No using block here: the server is disposed right after start, so the request fails,
            // answers null and shows no box.
            ServerStandIn server = TestScene.Server();
            TestScene.Start(server);
            server.Dispose();

            Assert.Null(Call<ProtocolReloadGold.Res>(RequestReloadGold));
            Assert.False(MessageBox.isShow);
        }

        [Theory]
        [InlineData("ReloadGold", "{\"resultCode\":\"many\"}")]
        [InlineData("Guild_MyGuildInfo", "{\"resultCode\":0,\"guildInfo\":{\"guildSN\":4242,\"Members\":{\"7\":{}}}}")]
        public void UnreadableAnswerGivesNullAndTheQueueGoesOn(string protocol, string answer)
        {
            using (ServerStandIn server = TestScene.Server())
            {
                TestScene.Start(server);
                server.Responses[protocol] = answer;
                // Both start non-null so the null answer is visible; the failing request answers
                // null while the other one in the queue is still answered normally.
                BaseRes guild = new BaseRes(), gold = new BaseRes();
                int answered = 0;
                RequestMyGuildInfo(r => { guild = r; answered++; });
                RequestReloadGold(r => { gold = r; answered++; });
                Assert.True(EngineLoop.RunUntil(() => answered == 2));

                Assert.Null(protocol == "ReloadGold" ? gold : guild);
                Assert.NotNull(protocol == "ReloadGold" ? guild : gold);
                Assert.False(MessageBox.isShow);
            }
        }

        [Fact]
        public void RetryStatusAsksThenSendsAgainOrGivesNull()
        {
            using (ServerStandIn server = TestScene.Server())
            {
                TestScene.Start(server);
                // An answer of httpStatus 502 makes the client offer retry or cancel instead of
                // calling back.
                server.Responses["ReloadGold"] = "{\"httpStatus\":502}";
                bool got = false;
                ProtocolReloadGold.Res res = null;
                RequestReloadGold(r => { res = r; got = true; });

                Assert.True(EngineLoop.RunUntil(() => MessageBox.isShow));
                Assert.Equal(LoginStringTable.Get("Gmt_TryConnection"), TestScene.MessageBoxText());
                // With the entry removed, the retry gets the default answer (resultCode 0), which
                // makes two requests in all.
                server.Responses.Remove("ReloadGold");
                EngineLoop.Tap("MessageBox(Clone)/Buttons/ButtonA");
                Assert.True(EngineLoop.RunUntil(() => got));
                Assert.Equal(0, res.resultCode);
                Assert.Equal(2, server.Requests.Count);

                // 408 also prompts; Cancel (ButtonB) gives null after this one request, so the
                // count reaches 3.
                server.Responses["ReloadGold"] = "{\"httpStatus\":408}";
                got = false;
                RequestReloadGold(r => { res = r; got = true; });
                Assert.True(EngineLoop.RunUntil(() => MessageBox.isShow));
                EngineLoop.Tap("MessageBox(Clone)/Buttons/ButtonB");
                Assert.True(EngineLoop.RunUntil(() => got));
                Assert.Null(res);
                Assert.Equal(3, server.Requests.Count);
            }
        }

        [Fact]
        public void RestartStatusTellsThePlayerThenRestarts()
        {
            using (ServerStandIn server = TestScene.Server())
            {
                TestScene.Start(server);
                // Status 500 shows the server-error box and holds both the callback and the
                // restart through five frames; OK then restarts once and answers null.
                server.Responses["ReloadGold"] = "{\"httpStatus\":500}";
                int restarts = STPlayDraveLioHandler.Instance.restartCount;
                bool got = false;
                ProtocolReloadGold.Res res = new ProtocolReloadGold.Res();
                RequestReloadGold(r => { res = r; got = true; });

                Assert.True(EngineLoop.RunUntil(() => MessageBox.isShow));
                Assert.Equal(LoginStringTable.Get("Gmt_ServerError"), TestScene.MessageBoxText());
                EngineLoop.Run(5);
                Assert.False(got);
                Assert.Equal(restarts, STPlayDraveLioHandler.Instance.restartCount);

                EngineLoop.Tap("MessageBox(Clone)/Buttons/ButtonOK");
                Assert.True(EngineLoop.RunUntil(() => got));
                Assert.Null(res);
                Assert.Equal(restarts + 1, STPlayDraveLioHandler.Instance.restartCount);
            }
        }
    }
}
