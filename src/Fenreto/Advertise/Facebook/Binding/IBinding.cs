using UnityEngine;

namespace Fenreto.Advertise.Facebook.Binding {
#if UNITY_WINSTORE
#endif

	public interface IBinding {
		void ActivateApp(string appId);
	}
}
