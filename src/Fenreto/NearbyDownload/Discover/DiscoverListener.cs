/*
 * Callbacks for peer discovery: whether the request started or failed, then the peers that were
 * found.
 */
namespace Fenreto.NearbyDownload.Discover
{
	using Parameter;

	public interface DiscoverListener {
		void OnSuccessToRequestDiscoverPeers(OnSuccessToRequestDiscoverPeers param);

		void OnFailedToRequestDiscoverPeers(OnFailedToRequestDiscoverPeers param);

		void OnDiscoverPeers(OnDiscoverPeers param);
	}
}
