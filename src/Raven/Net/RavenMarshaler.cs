using Nettention.Proud;

namespace Raven.Net
{
    /// <summary>
    /// Reads the game's own RMI argument types from a ProudNet message, each built from the
    /// ProudNet Marshaler's primitives: an enum is its int value; a packet is its fields in
    /// declaration order, an option array as its PACKET_OPTION_SIZE ints. Each Read returns false
    /// when the message ends early; a packet then stops at the first missing field, keeping the
    /// fields read before it.
    /// </summary>
    public static class RavenMarshaler
    {
        /// <summary>
        /// Every game enum the stubs read (MessageTypes, PACKET_POSITION and the error enums) is its
        /// int value.
        /// </summary>
        public static bool Read<T>(Message msg, out T value) where T : struct, System.Enum
        {
            int raw;
            bool ok = Marshaler.Read(msg, out raw);
            value = (T)System.Enum.ToObject(typeof(T), raw);
            return ok;
        }

        public static bool Read(Message msg, out TcpChatPacket.PacketChstMassage value)
        {
            value = new TcpChatPacket.PacketChstMassage();
            return Marshaler.Read(msg, out value.usn)
                && Marshaler.Read(msg, out value.nickName)
                && Marshaler.Read(msg, out value.message)
                && ReadOption(msg, value.option);
        }

        public static bool Read(Message msg, out TcpChatPacket.PacketItemAcquire value)
        {
            value = new TcpChatPacket.PacketItemAcquire();
            return Marshaler.Read(msg, out value.usn)
                && Marshaler.Read(msg, out value.nickName)
                && ReadOption(msg, value.option);
        }

        public static bool Read(Message msg, out TcpChatPacket.PacketGameNotice value)
        {
            value = new TcpChatPacket.PacketGameNotice();
            return Marshaler.Read(msg, out value.Idx)
                && Marshaler.Read(msg, out value.StartTime)
                && Marshaler.Read(msg, out value.EndTime)
                && Marshaler.Read(msg, out value.NoticeType)
                && Marshaler.Read(msg, out value.Expose)
                && Marshaler.Read(msg, out value.Interval)
                && Marshaler.Read(msg, out value.NoticeColor)
                && Marshaler.Read(msg, out value.Notice)
                && Marshaler.Read(msg, out value.LastUpDate)
                && Marshaler.Read(msg, out value.CurrentTime);
        }

        public static bool Read(Message msg, out TcpChatPacket.PacketRaidInvite value)
        {
            value = new TcpChatPacket.PacketRaidInvite();
            return Marshaler.Read(msg, out value.usn)
                && Marshaler.Read(msg, out value.nickName)
                && Marshaler.Read(msg, out value.hostLevel)
                && Marshaler.Read(msg, out value.RaidType1)
                && Marshaler.Read(msg, out value.RaidType2)
                && Marshaler.Read(msg, out value.RaidRoomNumber)
                && Marshaler.Read(msg, out value.GuestUsn);
        }

        public static bool Read(Message msg, out TcpChatPacket.PacketDateTime value)
        {
            value = new TcpChatPacket.PacketDateTime();
            return Marshaler.Read(msg, out value.Year)
                && Marshaler.Read(msg, out value.Month)
                && Marshaler.Read(msg, out value.Day)
                && Marshaler.Read(msg, out value.Hour)
                && Marshaler.Read(msg, out value.Minute)
                && Marshaler.Read(msg, out value.Second);
        }

        private static bool ReadOption(Message msg, int[] option)
        {
            for (int i = 0; i < TcpChatPacket.PACKET_OPTION_SIZE; i++)
            {
                if (!Marshaler.Read(msg, out option[i]))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
