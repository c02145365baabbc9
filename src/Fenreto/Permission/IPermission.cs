namespace Fenreto.Permission
{
	using Parameter;
#if UNITY_WINSTORE
	using UnityEngine;
#endif

	public interface IPermission {

		bool NeedsToAskPermission();

		bool IsPermissionGranted(string permission);

		bool ShouldShowRequestPermissionRationale(string permission);

		void RequestPermissions(RequestPermissions requestPermission);
	}
}
