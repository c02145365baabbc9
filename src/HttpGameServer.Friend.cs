/*
 * Client calls for the friend features. Each nested protocol class pairs a request type, whose
 * fields are the values sent, with a response type derived from BaseRes. Its static Request passes
 * a fixed call name, the request, true and the caller's callback straight to Post. None of these
 * adds a step of its own, so whatever happens on the answer, including when ret runs, is decided
 * in Post. The call name is a separate string, not taken from the class name, so renaming a class
 * leaves the call unchanged.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Protocols of friends, invite codes, the TCP server list and Facebook friends.
/// </summary>
public partial class HttpGameServer
{
    /// <summary>
    /// The empty Req means the call sends no fields. Its Res, like every Res in this group,
    /// declares nothing beyond BaseRes, so callbacks here see only BaseRes members.
    /// </summary>
    public class ProtocolBuddyCandidateList
    {
        public class Req { }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("BuddyCandidateList", protocol, true, ret);
        }
    }

    public class ProtocolBuddyCandidateRemove
    {
        public class Req
        {
            public long buddyUSN;
        }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("BuddyCandidateRemove", protocol, true, ret);
        }
    }

    public class ProtocolBuddyKakaoSync
    {
        public class Req
        {
            /// <summary>
            /// Kakao user numbers go as strings, while the other user numbers in this group are
            /// long.
            /// </summary>
            public string[] kakaoUSNList;
        }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("BuddyKakaoSync", protocol, true, ret);
        }
    }

    public class ProtocolReloadFriendShip
    {
        public class Req { }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("ReloadFriendShip", protocol, true, ret);
        }
    }

    public class ProtocolGiveFriendShip
    {
        public class Req
        {
            /// <summary>
            /// fromNickName is supplied by the caller and sent as given; nothing here fills it in
            /// from the player's data.
            /// </summary>
            public string fromNickName;
            public long toUSN;
        }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("GiveFriendShip", protocol, true, ret);
        }
    }

    public class ProtocolGiveFriendShipAll
    {
        public class Req
        {
            public string fromNickName;
            /// <summary>
            /// One call covers every user number in usnList, where GiveFriendShip above sends a
            /// single toUSN.
            /// </summary>
            public List<long> usnList;
        }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("GiveFriendShipAll", protocol, true, ret);
        }
    }

    public class ProtocolConfirmFriendShip
    {
        public class Req
        {
            public long buddyUSN;
        }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("ConfirmFriendShip", protocol, true, ret);
        }
    }

    public class ProtocolInviteCodeSend
    {
        public class Req
        {
            /// <summary>
            /// Both strings go as the caller gives them; nothing here checks or formats the invite
            /// code or device key.
            /// </summary>
            public string inviteCode;
            public string deviceKey;
        }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("InviteCodeSend", protocol, true, ret);
        }
    }

    public class ProtocolInviteCodeInfo
    {
        public class Req { }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("InviteCodeInfo", protocol, true, ret);
        }
    }

    public class ProtocolGetInviteRewards
    {
        public class Req
        {
            /// <summary>
            /// GetInviteRewards and GetInviteMessage send the same single key field and differ only
            /// in the call name.
            /// </summary>
            public string key;
        }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("GetInviteRewards", protocol, true, ret);
        }
    }

    public class ProtocolGetInviteMessage
    {
        public class Req
        {
            public string key;
        }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("GetInviteMessage", protocol, true, ret);
        }
    }

    public class ProtocolTcpServerList
    {
        public class Req { }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("TcpServerList", protocol, true, ret);
        }
    }

    public class ProtocolFirstLoginFacebook
    {
        public class Req
        {
            /// <summary>
            /// pidList is a single string, not a collection, so the caller decides its whole
            /// content.
            /// </summary>
            public string pidList;
        }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("FirstLoginFacebook", protocol, true, ret);
        }
    }

    public class ProtocolFacebookFriendList
    {
        public class Req { }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("FacebookFriendList", protocol, true, ret);
        }
    }

    public class ProtocolFriendAchieve
    {
        public class Req
        {
            public long buddyUSN;
            /// <summary>
            /// Besides the friend's user number, the call names a reward step, as an int.
            /// </summary>
            public int rewardStep;
        }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("FriendAchieve", protocol, true, ret);
        }
    }

    public class ProtocolFacebookFriendGraduation
    {
        public class Req
        {
            /// <summary>
            /// FacebookFriendGraduation and FacebookFriendDelete send the same lone buddyUSN; only
            /// the call name tells the server which action is meant.
            /// </summary>
            public long buddyUSN;
        }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("FacebookFriendGraduation", protocol, true, ret);
        }
    }

    public class ProtocolFacebookFriendDelete
    {
        public class Req
        {
            public long buddyUSN;
        }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("FacebookFriendDelete", protocol, true, ret);
        }
    }
}
