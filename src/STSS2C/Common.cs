using Nettention.Proud;

// RMI IDs of the STS server's calls to the client (block 4101-4102), as the stub's cases name
// them.

namespace STSS2C
{
    internal class Common
	{
		public const RmiID LogonSuccess = (RmiID)4101;
		public const RmiID LogonFailed = (RmiID)4102;

		// Every ID the stub handles.
		public static RmiID[] RmiIDList = new RmiID[] {
			LogonSuccess,
			LogonFailed,
		};
    }
}
