/*
 * Client-side callbacks for host connect and disconnect, a received file list or file, and one
 * failure callback for each kind of receive.
 */
namespace Fenreto.NearbyDownload.Client
{
	using Parameter;

	public interface WifiDirectClientListener {
		void OnConnectHost(OnConnectHost param);

		void OnDisconnectHost(OnDisconnectHost param);

		void OnReceivedFileList(OnReceivedFileList param);

		void OnReceivedFile(OnReceivedFile param);

		void OnFailedToReceiveFileList(OnFailedToReceiveFileList param);

		void OnFailedToReceiveFile(OnFailedToReceiveFile param);
	}
}
