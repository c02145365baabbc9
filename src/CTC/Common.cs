using Nettention.Proud;

// RMI IDs of the chat broadcasts from client to client (block 3001-3005), as the stub's cases
// name them.

namespace CTC
{
    internal class Common
	{
		public const RmiID CtoC_BroadcastChannelChatMessage = (RmiID)3001;
		public const RmiID CtoC_BroadcastItemAcquireMessage = (RmiID)3002;
		public const RmiID CtoC_BroadcastGuildChatMessage = (RmiID)3003;
		public const RmiID CtoC_BroadcastRaidInviteChannel = (RmiID)3004;
		public const RmiID CtoC_BroadcastRaidInviteUser = (RmiID)3005;

		// Every ID the stub handles.
		public static RmiID[] RmiIDList = new RmiID[] {
			CtoC_BroadcastChannelChatMessage,
			CtoC_BroadcastItemAcquireMessage,
			CtoC_BroadcastGuildChatMessage,
			CtoC_BroadcastRaidInviteChannel,
			CtoC_BroadcastRaidInviteUser,
		};
    }
}
