/*
 * Callbacks for a peer connection: whether the request succeeded or failed, then the actual
 * connect and disconnect events.
 */
namespace Fenreto.NearbyDownload.Connect {
	using Parameter;

	public interface ConnectListener {
		void OnSuccessToRequestConnectPeer(OnSuccessToRequestConnectPeer param);

		void OnFailedToRequestConnectPeer(OnFailedToRequestConnectPeer param);

		void OnConnectPeer(OnConnectPeer param);

		void OnDisconnectPeer(OnDisconnectPeer param);
	}
}
