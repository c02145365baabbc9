/*
 * Maps each server-to-client chat message to its numeric ProudNet RmiID, cast from plain integers,
 * and gathers the same IDs into one array. The constants and the array are kept in step by hand:
 * nothing derives one from the other.
 */
namespace ChatS2C
{
	/// <summary>
	/// RMI IDs of the chat server's calls to the client (block 2101-2109), as the stub's cases
	/// name them.
	/// </summary>
	internal class Common
	{
		/// <summary>
		/// The nine IDs run consecutively from 2101 to 2109 with no gaps, so a new message needs an
		/// unused number here and a matching entry in RmiIDList. Because these are const, code that
		/// uses them holds the number itself and must be rebuilt if one changes.
		/// </summary>
		public const global::Nettention.Proud.RmiID RMI_ChatS2C_ResponseChatLogonSuccess = (global::Nettention.Proud.RmiID)2101;
		public const global::Nettention.Proud.RmiID RMI_ChatS2C_ResponseChatLogonFailed = (global::Nettention.Proud.RmiID)2102;
		public const global::Nettention.Proud.RmiID RMI_ChatS2C_ResponseMoveChannelsSuccess = (global::Nettention.Proud.RmiID)2103;
		public const global::Nettention.Proud.RmiID RMI_ChatS2C_ResponseMoveChannelFailed = (global::Nettention.Proud.RmiID)2104;
		public const global::Nettention.Proud.RmiID RMI_ChatS2C_ResponseMoveChannelsSuccess_Login = (global::Nettention.Proud.RmiID)2105;
		public const global::Nettention.Proud.RmiID RMI_ChatS2C_ResponseMoveChannelFailed_Login = (global::Nettention.Proud.RmiID)2106;
		public const global::Nettention.Proud.RmiID RMI_ChatS2C_NotifyBroadcastNoticeMessage = (global::Nettention.Proud.RmiID)2107;
		public const global::Nettention.Proud.RmiID RMI_ChatS2C_NotifyChatBlockState = (global::Nettention.Proud.RmiID)2108;
		public const global::Nettention.Proud.RmiID RMI_ChatS2C_NotifyOverlapLogon = (global::Nettention.Proud.RmiID)2109;
		/// <summary>
		/// Every ID the stub handles.
		/// </summary>
		public static global::Nettention.Proud.RmiID[] RmiIDList = new global::Nettention.Proud.RmiID[] {
			RMI_ChatS2C_ResponseChatLogonSuccess,
			RMI_ChatS2C_ResponseChatLogonFailed,
			RMI_ChatS2C_ResponseMoveChannelsSuccess,
			RMI_ChatS2C_ResponseMoveChannelFailed,
			RMI_ChatS2C_ResponseMoveChannelsSuccess_Login,
			RMI_ChatS2C_ResponseMoveChannelFailed_Login,
			RMI_ChatS2C_NotifyBroadcastNoticeMessage,
			RMI_ChatS2C_NotifyChatBlockState,
			RMI_ChatS2C_NotifyOverlapLogon,
		};
	}
}
