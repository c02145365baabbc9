/*
 * Client calls for guilds, built the same way as the friend calls: a Req of sent fields, a Res
 * derived from BaseRes, and a static Request that hands both to Post with the flag true. Two calls
 * differ. Guild_JoinGuild and Guild_MyGuildInfo give Post their own callback. That callback does
 * its work only when Succeeded accepts the answer, then forwards the answer to ret, so the
 * caller's callback always runs after that work. Most other requests carry the guildSN of the
 * guild being acted on alongside any further fields.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Guild protocols. MyGuildInfo's answer becomes GameClient.MyGuildManager.MyGuildInfo, whose guildSN
/// the other guild helpers send.
/// </summary>
public partial class HttpGameServer
{
    public class ProtocolGuild_Create
    {
        public class Req
        {
            public string guildName;
            /// <summary>
            /// The emblem is sent as an int code chosen by the caller.
            /// </summary>
            public int guildEmblem;
        }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("Guild_Create", protocol, true, ret);
        }
    }

    public class ProtocolGuild_JoinGuild
    {
        public class Req
        {
            public long guildSN;
        }

        public class Res : BaseRes { }

        /// <summary>
        /// count and level are not sent: a successful join logs them.
        /// </summary>
        public static void Request(int count, int level, Req protocol, Action<Res> ret)
        {
            // Post is called with an explicit Res because the lambda's parameter has no declared
            // type for the compiler to infer it from. The lambda captures protocol by reference,
            // so the guildSN logged is the one the Req holds when the answer arrives, not when
            // Request was called. The count and level values are copied at the call.
            Post<Res>("Guild_JoinGuild", protocol, true, (res) =>
            {
                if (Succeeded(res))
                    FenretoLog.GuildJoin(protocol.guildSN, count, level);

                // ret is optional: with null the join is still logged and the callback simply
                // ends.
                if (ret != null)
                    ret(res);
            });
        }
    }

    public class ProtocolGuild_CancelJoinGuild
    {
        public class Req
        {
            /// <summary>
            /// Sends the same single guildSN as Guild_JoinGuild but, unlike it, logs nothing.
            /// </summary>
            public long guildSN;
        }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("Guild_CancelJoinGuild", protocol, true, ret);
        }
    }

    public class ProtocolGuild_MyGuildInfo
    {
        public class Req { }

        public class Res : BaseRes
        {
            /// <summary>
            /// The only response field declared in this group; the other Res types add nothing to
            /// BaseRes.
            /// </summary>
            public GuildInfo guildInfo;
        }

        /// <summary>
        /// A successful answer's guild info becomes the player's guild before ret runs.
        /// </summary>
        public static void Request(Req protocol, Action<Res> ret)
        {
            Post<Res>("Guild_MyGuildInfo", protocol, true, (res) =>
            {
                // On a failed answer MyGuildInfo keeps its previous value, so a failure never
                // clears the stored guild. On success it is replaced by whatever guildInfo holds.
                if (Succeeded(res))
                    GameClient.MyGuildManager.MyGuildInfo = res.guildInfo;

                // ret runs after the assignment, so the callback already reads the new
                // MyGuildInfo.
                if (ret != null)
                    ret(res);
            });
        }
    }

    public class ProtocolGuild_ViewGuildInfo
    {
        public class Req
        {
            public long guildSN;
        }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("Guild_ViewGuildInfo", protocol, true, ret);
        }
    }

    public class ProtocolGuild_MyConsentList
    {
        /// <summary>
        /// No guildSN here: the call sends no fields at all.
        /// </summary>
        public class Req { }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("Guild_MyConsentList", protocol, true, ret);
        }
    }

    public class ProtocolGuild_LeaveGuild
    {
        public class Req
        {
            /// <summary>
            /// Guild_LeaveGuild and Guild_GuildBreakup each send only guildSN; the call name alone
            /// separates them.
            /// </summary>
            public long guildSN;
        }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("Guild_LeaveGuild", protocol, true, ret);
        }
    }

    public class ProtocolGuild_KickGuildMember
    {
        public class Req
        {
            /// <summary>
            /// expelUSN names the member to remove from the guild given by guildSN.
            /// </summary>
            public long expelUSN;
            public long guildSN;
        }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("Guild_KickGuildMember", protocol, true, ret);
        }
    }

    public class ProtocolGuild_AcceptApplicant
    {
        public class Req
        {
            /// <summary>
            /// AcceptApplicant and RejectApplicant send the same three fields. guildConsent is an
            /// int passed through as the caller sets it, and only the call name differs.
            /// </summary>
            public long consentUSN;
            public long guildSN;
            public int guildConsent;
        }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("Guild_AcceptApplicant", protocol, true, ret);
        }
    }

    public class ProtocolGuild_RejectApplicant
    {
        public class Req
        {
            public long consentUSN;
            public long guildSN;
            public int guildConsent;
        }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("Guild_RejectApplicant", protocol, true, ret);
        }
    }

    public class ProtocolGuild_ApplicantList
    {
        public class Req
        {
            public long guildSN;
        }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("Guild_ApplicantList", protocol, true, ret);
        }
    }

    public class ProtocolGuild_GuildBreakup
    {
        public class Req
        {
            public long guildSN;
        }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("Guild_GuildBreakup", protocol, true, ret);
        }
    }

    public class ProtocolGuild_ChangeName
    {
        public class Req
        {
            /// <summary>
            /// The new name is sent as given; nothing here checks it against the stored guild info.
            /// </summary>
            public long guildSN;
            public string guildName;
        }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("Guild_ChangeName", protocol, true, ret);
        }
    }

    public class ProtocolGuild_ChangeEmblem
    {
        public class Req
        {
            /// <summary>
            /// Same emblem code as Guild_Create, here applied to an existing guild.
            /// </summary>
            public int guildEmblem;
            public long guildSN;
        }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("Guild_ChangeEmblem", protocol, true, ret);
        }
    }

    public class ProtocolGuild_ChangeExtPerson
    {
        public class Req
        {
            /// <summary>
            /// Sends only guildSN; no new value for this change is part of the request.
            /// </summary>
            public long guildSN;
        }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("Guild_ChangeExtPerson", protocol, true, ret);
        }
    }

    public class ProtocolGuild_ChangeNote
    {
        public class Req
        {
            public long guildSN;
            /// <summary>
            /// guildNote is sent as one string, exactly as the caller sets it.
            /// </summary>
            public string guildNote;
        }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("Guild_ChangeNote", protocol, true, ret);
        }
    }

    public class ProtocolGuild_EntrustGuildMaster
    {
        public class Req
        {
            public long guildSN;
            /// <summary>
            /// Besides guildSN the call carries delegateUSN. Nothing here updates MyGuildInfo
            /// afterwards, for this or any other change, so only a fresh Guild_MyGuildInfo call
            /// refreshes it.
            /// </summary>
            public long delegateUSN;
        }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("Guild_EntrustGuildMaster", protocol, true, ret);
        }
    }

    public class ProtocolGuild_ChangeMemberClass
    {
        public class Req
        {
            public long guildSN;
            /// <summary>
            /// changeUSN picks the member, and grade is an int class value passed through
            /// unchecked.
            /// </summary>
            public long changeUSN;
            public int grade;
        }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("Guild_ChangeMemberClass", protocol, true, ret);
        }
    }

    public class ProtocolGuild_ChangeAutoConsentFlag
    {
        public class Req
        {
            public long guildSN;
            /// <summary>
            /// autoFlag is a string rather than a bool, so its accepted values are whatever the
            /// caller and server agree on.
            /// </summary>
            public string autoFlag;
        }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("Guild_ChangeAutoConsentFlag", protocol, true, ret);
        }
    }

    public class ProtocolGuild_RequestMemberList
    {
        public class Req
        {
            public long guildSN;
        }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("Guild_RequestMemberList", protocol, true, ret);
        }
    }

    public class ProtocolGuild_AttendanceList
    {
        public class Req
        {
            /// <summary>
            /// The attendance list, own attendance and attendance reward calls each send just
            /// guildSN.
            /// </summary>
            public long guildSN;
        }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("Guild_AttendanceList", protocol, true, ret);
        }
    }

    public class ProtocolGuild_RequestMyAttend
    {
        public class Req
        {
            public long guildSN;
        }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("Guild_RequestMyAttend", protocol, true, ret);
        }
    }

    public class ProtocolGuild_AttendReward
    {
        public class Req
        {
            public long guildSN;
        }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("Guild_AttendReward", protocol, true, ret);
        }
    }

    public class ProtocolGuild_History
    {
        public class Req
        {
            /// <summary>
            /// History is requested per guild with guildSN alone; there is no paging field.
            /// </summary>
            public long guildSN;
        }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("Guild_History", protocol, true, ret);
        }
    }

    public class ProtocolGuild_SearchGuildByName
    {
        public class Req
        {
            public string searchWord;
            /// <summary>
            /// searchWord and searchCapacityGuildFlag are both plain strings; the flag, like
            /// autoFlag, is not a bool.
            /// </summary>
            public string searchCapacityGuildFlag;
        }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("Guild_SearchGuildByName", protocol, true, ret);
        }
    }

    public class ProtocolGuild_TodayAchievementList
    {
        /// <summary>
        /// TodayAchievementList and RequestGuildList send no fields.
        /// </summary>
        public class Req { }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("Guild_TodayAchievementList", protocol, true, ret);
        }
    }

    public class ProtocolGuild_RequestGuildList
    {
        public class Req { }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("Guild_RequestGuildList", protocol, true, ret);
        }
    }

    public class ProtocolGuild_SendBuddyPoint
    {
        public class Req
        {
            /// <summary>
            /// Same fields as GiveFriendShip, sent under a separate call name for guild members.
            /// </summary>
            public string fromNickName;
            public long toUSN;
        }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("Guild_SendBuddyPoint", protocol, true, ret);
        }
    }

    public class ProtocolGuild_SendBuddyPointAll
    {
        public class Req
        {
            public string fromNickName;
            /// <summary>
            /// One call for every user number in usnList, mirroring GiveFriendShipAll.
            /// </summary>
            public List<long> usnList;
        }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("Guild_SendBuddyPointAll", protocol, true, ret);
        }
    }
}
