namespace Fenreto.NearbyDownload {
#if UNITY_WINSTORE
	using UnityEngine;
#endif

	public interface IWifiDirectBase {
		void Destroy();

		void OnResume();

		void OnPause();

		void DiscoverPeers();

		void ConnectPeer(Peer peer);

		void DisconnectPeer();

		void CancelRequestConnectPeer();

		int ShowPeers(ShowPeers showPeers);

		void DismissPeers(int key);

		int ShowProgress(ShowProgress showProgress);

		void DismissProgress(int key);
	}
}
