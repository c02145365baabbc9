using Nettention.Proud;

namespace ChatC2S
{
// RMI IDs of the client's calls to the chat server (2001-2003, the numbers the stub's cases use).
	class Common
	{
		public const RmiID RequestChatLogon = (RmiID)2001;
		public const RmiID RequestMoveChannel = (RmiID)2002;
		public const RmiID RequestMoveChannel_Login = (RmiID)2003;
		
		public static RmiID[] RmiIDList = new RmiID[] {
			RequestChatLogon,
			RequestMoveChannel,
			RequestMoveChannel_Login,
		};
	}
}
