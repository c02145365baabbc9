namespace Fenreto.NearbyDownload
{
	// The values IWifiDirectBase and IWifiDirectHost take. Nothing reads their members yet.
	public class Peer { }
	public class ShowPeers { }
	public class ShowProgress { }
	public class FileInfoList { }
}
