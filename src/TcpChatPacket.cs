/*
 * Nested data shapes for chat messages, item acquisition, game notices, dates and raid invites;
 * each holds fields only, with no methods or checks of its own.
 */
using System;
using Nettention.Proud;
/// <summary>
/// Chat packet definitions.
/// </summary>

public class TcpChatPacket 
{
	/// <summary>
	/// Sets the length of the option array, so changing it resizes the arrays in both classes
	/// below.
	/// </summary>
	public const int	PACKET_OPTION_SIZE = 14;
	
	public class PacketChstMassage
	{
		public long         	usn;
        public string           nickName;
        public string           message;
        /// <summary>
        /// Allocated per instance, so each new message starts with its own zero-filled array of 14
        /// ints.
        /// </summary>
        public int[]			option = new int[PACKET_OPTION_SIZE];
	};
	public class PacketItemAcquire
	{
		public long         	usn;
        public string           nickName;
        public int[]			option = new int[PACKET_OPTION_SIZE];
	}
	public class PacketGameNotice
	{
		public int        		Idx;
		public long        		StartTime;
		public long        		EndTime;
		public int             	NoticeType;
		public int             	Expose;
		public int             	Interval;
		public int             	NoticeColor;
        public string           Notice;
		public long	     		LastUpDate;
		public long	     		CurrentTime;
	};
    
	/// <summary>
	/// Being a struct, it copies by value and all fields start at zero.
	/// </summary>
	public struct PacketDateTime
	{
		public UInt16  Year;
		public UInt16  Month;
		public UInt16  Day;
		public UInt16  Hour;
		public UInt16  Minute;
		public UInt16  Second;
	};
	public struct PacketRaidInvite
	{
		public long			usn;
		public string		nickName;
		public int			hostLevel;
		public int			RaidType1;
		public int			RaidType2;
		public long			RaidRoomNumber;
		public long			GuestUsn;
	};
};
