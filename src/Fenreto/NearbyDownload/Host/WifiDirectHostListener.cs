/*
 * Host-side callbacks for start and stop, a request to send the file list, and send failures.
 */
namespace Fenreto.NearbyDownload.Host
{
	using Parameter;

	public interface WifiDirectHostListener {
		void OnStartHost(OnStartHost param);

		void OnStopHost(OnStopHost param);

		void OnRequestSendFileList(OnRequestSendFileList param);

		void OnFailedToSendFileList(OnFailedToSendFileList param);

		void OnFailedToSendFile(OnFailedToSendFile param);
	}
}
