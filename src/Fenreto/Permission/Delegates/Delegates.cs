namespace Fenreto.Permission.Delegates
{
	using Parameter;
#if UNITY_WINSTORE
	using UnityEngine;
#endif

	public delegate void OnGetResultDelegate(OnGetResult parameter);
}
