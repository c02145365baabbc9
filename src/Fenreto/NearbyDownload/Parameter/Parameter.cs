/*
 * Declares one empty class per nearby-download event, covering host start and stop, peer
 * discovery, connection, file transfer and cancelling. With no members, an instance carries only
 * its type.
 */
namespace Fenreto.NearbyDownload.Parameter
{
	// The parameters the nearby-download listeners receive. Nothing reads their members yet.
	public class OnCancelRequestConnectPeer { }
	public class OnFailedToCancelRequestConnectPeer { }
	public class OnConnectHost { }
	public class OnDisconnectHost { }
	public class OnReceivedFileList { }
	public class OnReceivedFile { }
	public class OnFailedToReceiveFileList { }
	public class OnFailedToReceiveFile { }
	/// <summary>
	/// Request outcomes come as separate success and failure classes with no shared base type, so
	/// listeners tell them apart only by type.
	/// </summary>
	public class OnSuccessToRequestConnectPeer { }
	public class OnFailedToRequestConnectPeer { }
	public class OnConnectPeer { }
	public class OnDisconnectPeer { }
	public class OnSuccessToRequestDiscoverPeers { }
	public class OnFailedToRequestDiscoverPeers { }
	public class OnDiscoverPeers { }
	public class OnStartHost { }
	public class OnStopHost { }
	public class OnRequestSendFileList { }
	public class OnFailedToSendFileList { }
	public class OnFailedToSendFile { }
	public class OnCancelProgress { }
	public class OnSelectPeer { }
	public class OnRefreshDiscoverPeers { }
	public class OnCancelDiscoverPeers { }
}
