using Nettention.Proud;

// RMI IDs of the chat broadcasts from client to client (block 3001-3003), as the stub's cases
// name them.

namespace CTC
{
    internal class Common
	{
		public const RmiID CtoC_BroadcastChannelChatMessage = (RmiID)3001;
		public const RmiID CtoC_BroadcastItemAcquireMessage = (RmiID)3002;
		public const RmiID CtoC_BroadcastGuildChatMessage = (RmiID)3003;

		// Every ID the stub handles.
		public static RmiID[] RmiIDList = new RmiID[] {
			CtoC_BroadcastChannelChatMessage,
			CtoC_BroadcastItemAcquireMessage,
			CtoC_BroadcastGuildChatMessage,
		};
    }
}
