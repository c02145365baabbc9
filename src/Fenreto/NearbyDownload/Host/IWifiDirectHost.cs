/*
 * Host-side Wi-Fi Direct calls to start hosting, send a file list or a file, and stop.
 */
namespace Fenreto.NearbyDownload.Host {

	public interface IWifiDirectHost : IWifiDirectBase {

		void StartHost();

		void SendFileList(FileInfoList fileInfoList);

		void SendFile(string key, string path);

		void StopHost();
	}
}
