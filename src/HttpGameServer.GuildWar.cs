/*
 * Guild war start and end calls, plus the rank reward calls. StartBattleGuild and CheckRankReward
 * go straight to Post. EndBattleGuild and RankReward wrap ret so that, when Succeeded accepts the
 * answer, a log line is written first and the answer is forwarded after.
 */
using System;

/// <summary>
/// Guild war and rank reward protocols.
/// </summary>
public partial class HttpGameServer
{
    public class ProtocolGuildWar_StartBattleGuild
    {
        public class Req
        {
            public long guildSN;
            /// <summary>
            /// Three fixed buff item slots; there is no array, so a fourth buff would need a new
            /// field.
            /// </summary>
            public int buffItemCode1;
            public int buffItemCode2;
            public int buffItemCode3;
        }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("GuildWar_StartBattleGuild", protocol, true, ret);
        }
    }

    public class ProtocolGuildWar_EndBattleGuild
    {
        public class Req
        {
            /// <summary>
            /// The guild is named gsn here, where the start call names it guildSN.
            /// </summary>
            public long gsn;
            public long matchGuildSN;
            public int battleOutcome;
        }

        public class Res : BaseRes { }

        /// <summary>
        /// inResult is not sent: a successful end logs it with the battle.
        /// </summary>
        public static void Request(GameEndResult inResult, Req protocol, Action<Res> ret)
        {
            Post<Res>("GuildWar_EndBattleGuild", protocol, true, (res) =>
            {
                // Values are read from protocol and inResult when the answer arrives, since the
                // lambda captures these parameters rather than copying their fields at the call.
                if (Succeeded(res))
                    FenretoLog.GuildWarEnd(protocol.gsn, protocol.matchGuildSN, protocol.battleOutcome, inResult);

                if (ret != null)
                    ret(res);
            });
        }
    }

    public class ProtocolCheckRankReward
    {
        public class Req
        {
            /// <summary>
            /// CheckRankReward and RankReward send the same rankMode; only RankReward logs.
            /// </summary>
            public string rankMode;
        }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("CheckRankReward", protocol, true, ret);
        }
    }

    public class ProtocolRankReward
    {
        public class Req
        {
            public string rankMode;
        }

        public class Res : BaseRes { }

        /// <summary>
        /// ranking is not sent: a reward the server gives (resultCode 0) is logged with it.
        /// </summary>
        public static void Request(long ranking, Req protocol, Action<Res> ret)
        {
            Post<Res>("RankReward", protocol, true, (res) =>
            {
                if (Succeeded(res))
                    FenretoLog.RankReward(protocol.rankMode, ranking);

                if (ret != null)
                    ret(res);
            });
        }
    }
}
