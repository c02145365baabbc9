/// <summary>
/// Callback that reports a registration result as an error code plus a Regist value.
/// </summary>
public interface OnRegistCallback
{
	void onRegist(int errorCode, Regist regist);
}
