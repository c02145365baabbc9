/*
 * Callbacks for peer selection: a peer was picked, a refresh was requested, or selection was
 * cancelled.
 */
namespace Fenreto.NearbyDownload.SelectDiscover {
	using Parameter;

	public interface SelectDiscoverListener {
		void OnSelectPeer(OnSelectPeer param);

		void OnRefreshDiscoverPeers(OnRefreshDiscoverPeers param);

		void OnCancelDiscoverPeers(OnCancelDiscoverPeers param);
	}
}
