/*
 * Callbacks reporting whether cancelling a pending peer connection request succeeded or failed.
 */
namespace Fenreto.NearbyDownload.CancelConnect
{
	using Parameter;

	public interface CancelConnectListener {
		void OnCancelRequestConnectPeer(OnCancelRequestConnectPeer param);

		void OnFailedToCancelRequestConnectPeer(OnFailedToCancelRequestConnectPeer param);
	}
}
