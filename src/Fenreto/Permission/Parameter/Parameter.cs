namespace Fenreto.Permission.Parameter
{
	// The values IPermission and its delegates take. Nothing reads their members yet.
	public class RequestPermissions { }
	public class OnGetResult { }
}
