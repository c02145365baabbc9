/*
 * Tests the RMI stubs by building messages in memory and checking three things: that each stub
 * decodes the arguments into the right handler delegate, that it fills the RmiContext, and that it
 * reports problems through stub.core.Warnings. Received and WriteOption are the shared message
 * builders. Each test assigns a handler, builds a message with Received, calls
 * ProcessReceivedMessage and then inspects what the handler captured. Every test creates a fresh
 * stub, so warnings and notifications never carry over between tests. The later tests cover
 * rejected messages, default handlers, leftover bytes and the profiling and notification hooks.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Nettention.Proud;
using Raven.Net;
using Raven.Net.ErrorCode;
using Xunit;

namespace Raven.Tests
{
    // Each test writes a message as a sender does (RMI ID, then the arguments in wire order) and
    // hands it to a stub's real ProcessReceivedMessage.
    public class RmiStubTests
    {
        /// <summary>
        /// The RMI ID must be written before any argument, because the stub reads it first to pick
        /// the handler. The sender is always HostID_Server here, so handlers see that as remote
        /// unless a test overwrites RemoteHostID.
        /// </summary>
        static ReceivedMessage Received(RmiID id, Action<Message> writeArgs)
        {
            Message msg = new Message();
            msg.Write(id);
            writeArgs(msg);
            return new ReceivedMessage(HostID.HostID_Server, msg);
        }

        /// <summary>
        /// Writes PACKET_OPTION_SIZE consecutive ints starting at first, which makes the run easy
        /// to check. With first set to 100 and the 14 values asserted below, the option array comes
        /// back as 100 to 113.
        /// </summary>
        static void WriteOption(Message msg, int first)
        {
            for (int i = 0; i < TcpChatPacket.PACKET_OPTION_SIZE; i++)
                Marshaler.Write(msg, first + i);
        }

        [Fact]
        public void Ctc_GuildChat_HandlerGetsGuildSnTypePacketAndPosition()
        {
            CTC.Stub stub = new CTC.Stub();
            object[] got = null;
            // Captures the remote host as well as the arguments, so the assertion can also check
            // that the sender set in Received reaches the handler.
            stub.CtoC_BroadcastGuildChatMessage = (remote, ctx, guildSN, type, param, position) =>
            {
                got = new object[] { remote, guildSN, type, param, position };
                return true;
            };
            ReceivedMessage pa = Received(CTC.Common.CtoC_BroadcastGuildChatMessage, m =>
            {
                // The writes follow wire order: guild serial, message type as an int, then the
                // packet's usn, nickname, message and option values, and last the position.
                Marshaler.Write(m, 77L);
                Marshaler.Write(m, (int)MessageTypes.MessageType_Guild);
                Marshaler.Write(m, 123456789012L);
                Marshaler.Write(m, "길드장");
                Marshaler.Write(m, "hello guild");
                WriteOption(m, 100);
                Marshaler.Write(m, (int)PACKET_POSITION.SERVER_CLIENT);
            });

            Assert.True(stub.ProcessReceivedMessage(pa, null));
            // The range takes only the first three captured entries; the packet and the position
            // are checked field by field afterwards.
            Assert.Equal(new object[] { HostID.HostID_Server, 77L, MessageTypes.MessageType_Guild }, got[..3]);
            TcpChatPacket.PacketChstMassage p = (TcpChatPacket.PacketChstMassage)got[3];
            Assert.Equal((123456789012L, "길드장", "hello guild"), (p.usn, p.nickName, p.message));
            Assert.Equal(new[] { 100, 101, 102, 103, 104, 105, 106, 107, 108, 109, 110, 111, 112, 113 }, p.option);
            Assert.Equal(PACKET_POSITION.SERVER_CLIENT, got[4]);
            // An empty warning list means the stub consumed exactly the bytes written, with
            // nothing left over and no unknown sender.
            Assert.Empty(stub.core.Warnings);
        }

        [Fact]
        public void Ctc_RaidInvites_ReachTheirOwnHandlers()
        {
            CTC.Stub stub = new CTC.Stub();
            List<string> got = new List<string>();
            stub.CtoC_BroadcastRaidInviteChannel = (remote, ctx, type, param, position) => { got.Add("channel " + param.nickName); return true; };
            stub.CtoC_BroadcastRaidInviteUser = (remote, ctx, type, param, position) =>
            {
                got.Add(string.Join(" ", "user", param.usn, param.nickName, param.hostLevel, param.RaidType1, param.RaidType2, param.RaidRoomNumber, param.GuestUsn, position));
                return true;
            };
            // Both raid RMIs get identical bytes, so any difference in what is recorded comes only
            // from which handler the ID selects.
            foreach (RmiID id in new[] { CTC.Common.CtoC_BroadcastRaidInviteChannel, CTC.Common.CtoC_BroadcastRaidInviteUser })
            {
                Assert.True(stub.ProcessReceivedMessage(Received(id, m =>
                {
                    Marshaler.Write(m, (int)MessageTypes.MessageType_Guild);
                    Marshaler.Write(m, 5L);
                    Marshaler.Write(m, "host");
                    Marshaler.Write(m, 40);
                    Marshaler.Write(m, 1);
                    Marshaler.Write(m, 2);
                    Marshaler.Write(m, 900L);
                    Marshaler.Write(m, 6L);
                    Marshaler.Write(m, (int)PACKET_POSITION.SERVER_CLIENT);
                }), null));
            }

            // The channel handler records only the nickname, while the user handler joins every
            // field. So the expected strings show that each ID reached its own handler and that
            // the user packet decoded 5, host, 40, 1, 2, 900 and 6 in order.
            Assert.Equal(new[] { "channel host", "user 5 host 40 1 2 900 6 SERVER_CLIENT" }, got);
            Assert.Empty(stub.core.Warnings);
        }

        [Fact]
        public void ChatC2S_RequestMoveChannelLogin_HandlerGetsSessionAndChannel()
        {
            ChatC2S.Stub stub = new ChatC2S.Stub();
            string session = null;
            uint channel = 0;
            stub.RequestMoveChannel_Login = (remote, ctx, sessionID, channelNumber) =>
            {
                session = sessionID;
                channel = channelNumber;
                return true;
            };

            Assert.True(stub.ProcessReceivedMessage(Received(ChatC2S.Common.RequestMoveChannel_Login, m =>
            {
                Marshaler.Write(m, "session-42");
                // The channel value is above int.MaxValue, so it survives unchanged only if the
                // stub reads it as an unsigned 32-bit value.
                Marshaler.Write(m, 4000000000u);
            }), null));
            Assert.Equal(("session-42", 4000000000u), (session, channel));
        }

        [Fact]
        public void ChatS2C_BroadcastNotice_HandlerGetsTypeAndNoticePacket()
        {
            ChatS2C.Stub stub = new ChatS2C.Stub();
            MessageTypes gotType = MessageTypes.MessageType_None;
            TcpChatPacket.PacketGameNotice n = null;
            stub.NotifyBroadcastNoticeMessage = (remote, ctx, type, param) =>
            {
                gotType = type;
                n = param;
                return true;
            };
            ReceivedMessage pa = Received(ChatS2C.Common.RMI_ChatS2C_NotifyBroadcastNoticeMessage, m =>
            {
                // After the type, the notice packet fields follow in the order asserted below:
                // index, start and end times, notice type, expose flag, interval, color, text,
                // last update and current time.
                Marshaler.Write(m, (int)MessageTypes.MessageType_Notice);
                Marshaler.Write(m, 5);
                Marshaler.Write(m, 1000L);
                Marshaler.Write(m, 2000L);
                Marshaler.Write(m, 1);
                Marshaler.Write(m, 2);
                Marshaler.Write(m, 30);
                Marshaler.Write(m, 0xFF0000);
                Marshaler.Write(m, "Server maintenance");
                Marshaler.Write(m, 3000L);
                Marshaler.Write(m, 4000L);
            });

            Assert.True(stub.ProcessReceivedMessage(pa, null));
            Assert.Equal(MessageTypes.MessageType_Notice, gotType);
            Assert.Equal((5, 1000L, 2000L, 1, 2, 30, 0xFF0000, "Server maintenance", 3000L, 4000L),
                (n.Idx, n.StartTime, n.EndTime, n.NoticeType, n.Expose, n.Interval, n.NoticeColor, n.Notice, n.LastUpDate, n.CurrentTime));
        }

        [Fact]
        public void StsC2S_Logon_HandlerGetsContextOfReceivedMessage()
        {
            STSC2S.Stub stub = new STSC2S.Stub();
            RmiContext got = null;
            stub.Logon = (remote, ctx) => { got = ctx; return true; };
            // Logon has no arguments, so the message holds only the RMI ID; the context must copy
            // the flags set next.
            ReceivedMessage pa = Received(STSC2S.Common.Logon, m => { });
            pa.IsRelayed = true;
            pa.EncryptMode = EncryptMode.EncryptMode_Secure;
            pa.CompressMode = CompressMode.CompressMode_Zip;
            object tag = new object();

            // The tag passed here is the same object the handler must receive as hostTag.
            Assert.True(stub.ProcessReceivedMessage(pa, tag));
            Assert.Equal(HostID.HostID_Server, got.sentFrom);
            Assert.True(got.relayed);
            Assert.Same(tag, got.hostTag);
            Assert.Equal((EncryptMode.EncryptMode_Secure, CompressMode.CompressMode_Zip), (got.encryptMode, got.compressMode));
        }

        [Fact]
        public void StsS2C_LogonFailed_HandlerGetsReason()
        {
            STSS2C.Stub stub = new STSS2C.Stub();
            StsLogonResult got = StsLogonResult.StsLogonResult_None;
            stub.LogonFailed = (remote, ctx, reason) => { got = reason; return true; };

            Assert.True(stub.ProcessReceivedMessage(Received(STSS2C.Common.LogonFailed,
                m => Marshaler.Write(m, (int)StsLogonResult.StsLogonResult_ClientTypes)), null));
            Assert.Equal(StsLogonResult.StsLogonResult_ClientTypes, got);
        }

        [Fact]
        public void UnknownIdOrTooShortMessage_ReturnFalseAndRewind()
        {
            STSS2C.Stub stub = new STSS2C.Stub();
            // This stub is the server-to-client one, and Logon comes from the client-to-server
            // set, so the stub rejects it; tooShort is empty and lacks even the ID.
            ReceivedMessage unknown = Received(STSC2S.Common.Logon, m => { });
            ReceivedMessage tooShort = new ReceivedMessage(HostID.HostID_Server, new Message());

            Assert.False(stub.ProcessReceivedMessage(unknown, null));
            // A read offset of 0 shows the stub rewound the message after rejecting it, leaving it
            // whole for another stub to try.
            Assert.Equal(0, unknown.ReadOnlyMessage.ReadOffset);
            Assert.False(stub.ProcessReceivedMessage(tooShort, null));
            Assert.Equal(0, tooShort.ReadOnlyMessage.ReadOffset);
        }

        [Fact]
        public void DefaultHandlerFromUnknownHost_WarnsAndStillDispatches()
        {
            STSS2C.Stub stub = new STSS2C.Stub();
            ReceivedMessage pa = Received(STSS2C.Common.LogonSuccess, m => { });
            // No LogonSuccess handler is assigned and the sender is set to HostID_None, so both
            // the unknown-host and the not-implemented warnings are expected, in that order. The
            // call still returns true.
            pa.RemoteHostID = HostID.HostID_None;

            Assert.True(stub.ProcessReceivedMessage(pa, null));
            Assert.Equal(2, stub.core.Warnings.Count);
            Assert.Contains("unknown host", stub.core.Warnings[0]);
            Assert.Contains("LogonSuccess is not implemented", stub.core.Warnings[1]);
        }

        [Fact]
        public void UnreadBytes_DrawReadCheckWarning()
        {
            CTC.Stub stub = new CTC.Stub();
            stub.CtoC_BroadcastItemAcquireMessage = (remote, ctx, guildSN, type, param, position) => true;
            ReceivedMessage pa = Received(CTC.Common.CtoC_BroadcastItemAcquireMessage, m =>
            {
                Marshaler.Write(m, 1L);
                Marshaler.Write(m, (int)MessageTypes.MessageType_Item);
                Marshaler.Write(m, 9L);
                Marshaler.Write(m, "finder");
                // Item acquire carries no message text, so its packet is the usn, the nickname and
                // the option values only.
                WriteOption(m, 0);
                Marshaler.Write(m, (int)PACKET_POSITION.SERVER_CLIENT);
                // This extra int follows the last real argument, and its 4 bytes are what the
                // read-check warning reports.
                Marshaler.Write(m, 99);
            });

            Assert.True(stub.ProcessReceivedMessage(pa, null));
            Assert.Equal("RMI CtoC_BroadcastItemAcquireMessage: 4 byte(s) left unread after its arguments", Assert.Single(stub.core.Warnings));
        }

        [Fact]
        public void Profiling_SummariesCarryIdNameAndElapsedTime()
        {
            ChatS2C.Stub stub = new ChatS2C.Stub();
            // Both switches are needed: profiling turns on the before and after summaries, and the
            // notify switch produces the entry in core.Notifications.
            stub.enableStubProfiling = true;
            stub.enableNotifyCallFromStub = true;
            List<string> order = new List<string>();
            BeforeRmiSummary before = null;
            AfterRmiSummary after = null;
            stub.BeforeRmiInvocation = s => { before = s; order.Add("before"); };
            stub.AfterRmiInvocation = s => { after = s; order.Add("after"); };
            stub.ResponseChatLogonSuccess = (remote, ctx, channelNum) =>
            {
                order.Add("handler " + channelNum);
                // The 30 ms sleep gives elapsedTime a lower bound. The assertion allows 25 to
                // absorb timer granularity and sets a wide upper bound for slow machines.
                Thread.Sleep(30);
                return true;
            };
            RmiID id = ChatS2C.Common.RMI_ChatS2C_ResponseChatLogonSuccess;

            Assert.True(stub.ProcessReceivedMessage(Received(id, m => Marshaler.Write(m, 3u)), null));
            Assert.Equal(new[] { "before", "handler 3", "after" }, order);
            Assert.Equal((id, "ResponseChatLogonSuccess", HostID.HostID_Server), (before.rmiID, before.rmiName, before.hostID));
            Assert.Equal((id, "ResponseChatLogonSuccess", HostID.HostID_Server), (after.rmiID, after.rmiName, after.hostID));
            Assert.InRange(after.elapsedTime, 25L, 5000L);
            // The notification text is matched as an exact string, with the argument 3 followed by
            // a comma.
            Assert.Equal("ResponseChatLogonSuccess(2101): 3,", Assert.Single(stub.core.Notifications));
        }
    }
}
