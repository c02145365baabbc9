/*
 * Client Wi-Fi Direct calls to connect to a host, receive its file list and files, and disconnect.
 */
namespace Fenreto.NearbyDownload.Client {

	public interface IWifiDirectClient : IWifiDirectBase {

		void ConnectHost(string hostAddress);

		void ReceiveFileList();

		void ReceiveFile(string key, string path);

		void DisconnectHost();
	}
}
