/*
 * Mailbox calls. Send, count and list go straight to Post. The three confirm calls take the
 * caller's item data as an extra argument and, once Succeeded accepts the answer, log it before
 * forwarding the answer to ret.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Mailbox protocols. The items handed to Request beside the protocol are logged when the server
/// confirms them.
/// </summary>
public partial class HttpGameServer
{
    public class ProtocolPostSend
    {
        public class Req
        {
            /// <summary>
            /// Every field comes from the caller; nothing here fills in the nickname or checks the
            /// item fields.
            /// </summary>
            public string fromNickName;
            public long sendUSN;
            public int titleIdx;
            public int period;
            public int itemCode;
            public int cnt;
        }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("PostSend", protocol, true, ret);
        }
    }

    public class ProtocolPostCount
    {
        public class Req { }

        public class Res : BaseRes
        {
            public int count;
        }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("PostCount", protocol, true, ret);
        }
    }

    public class ProtocolPostList
    {
        public class Req
        {
            public string tabType;
            public long psn;
        }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("PostList", protocol, true, ret);
        }
    }

    public class ProtocolPostConfirm
    {
        public class Req
        {
            public long psn;
            public int selectVal;
        }

        public class Res : BaseRes { }

        /// <summary>
        /// item is not sent: a confirmed item is logged.
        /// </summary>
        public static void Request(ReceiveItem item, Req protocol, Action<Res> ret)
        {
            Post<Res>("PostConfirm", protocol, true, (res) =>
            {
                // The logged values come from item as the caller built it, not from the answer or
                // from protocol.psn.
                if (Succeeded(res))
                    FenretoLog.PostReceive(item);

                if (ret != null)
                    ret(res);
            });
        }
    }

    public class ProtocolPostSelectConfirm
    {
        public class Req
        {
            public long psn;
            public int choiceItemCode;
            public int itemCode;
            public int optionCnt;
            /// <summary>
            /// Option types travel as plain ints here, one per slot, up to three.
            /// </summary>
            public int optionType1;
            public int optionType2;
            public int optionType3;
        }

        public class Res : BaseRes { }

        /// <summary>
        /// item is not sent: a confirmed item is logged.
        /// </summary>
        public static void Request(ReceiveItem item, Req protocol, Action<Res> ret)
        {
            Post<Res>("PostSelectConfirm", protocol, true, (res) =>
            {
                // As in PostConfirm, only the caller's item is logged; the chosen item code and
                // options in the request are not part of that log line.
                if (Succeeded(res))
                    FenretoLog.PostReceive(item);

                if (ret != null)
                    ret(res);
            });
        }
    }

    public class ProtocolPostConfirmAll
    {
        public class Req
        {
            public List<long> psnList;
        }

        public class Res : BaseRes { }

        /// <summary>
        /// itemTable is not sent: on success each psn of psnList is looked up in it and logged.
        /// </summary>
        public static void Request(Dictionary<long, ReceiveItem> itemTable, Req protocol, Action<Res> ret)
        {
            Post<Res>("PostConfirmAll", protocol, true, (res) =>
            {
                if (Succeeded(res))
                {
                    // psnList is read when the answer arrives. A psn missing from itemTable is
                    // skipped, and a repeated psn is logged again: with psnList [11, 12, 11] and
                    // only 11 in the table, item 11 is logged twice and 12 not at all. A null
                    // psnList throws here, and so does a null itemTable once there is a psn to
                    // look up.
                    foreach (long psn in protocol.psnList)
                    {
                        ReceiveItem item;
                        if (itemTable.TryGetValue(psn, out item))
                            FenretoLog.PostReceive(item);
                    }
                }

                // ret runs after the whole loop, so it sees the answer only once every item has
                // been logged.
                if (ret != null)
                    ret(res);
            });
        }
    }
}
