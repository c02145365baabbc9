using Nettention.Proud;

// RMI IDs of the client's calls to the STS server (block 4001), as the stub's cases name them.

namespace STSC2S
{
    internal class Common
	{
		public const RmiID Logon = (RmiID)4001;

		// Every ID the stub handles.
		public static RmiID[] RmiIDList = new RmiID[] {
			Logon,
		};
    }
}
