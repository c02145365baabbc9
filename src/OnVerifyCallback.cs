/*
 * Callback that reports verification as an error code plus a list of Result entries.
 */
using System.Collections.Generic;

public interface OnVerifyCallback
{
	void onVerify(int errorCode, List<Result> results);
}
