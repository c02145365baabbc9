/*
 * Single callback that reports a cancelled progress display.
 */
namespace Fenreto.NearbyDownload.Progress {
	using Parameter;

	public interface ProgressListener {
		void OnCancelProgress(OnCancelProgress param);
	}
}
