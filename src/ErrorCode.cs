using System;

/// <summary>
/// How the client reacts to a failed request: ask to retry, or restart the app.
/// </summary>
public class ErrorCode
{
    public enum Code
    {
        errRetry,
        errRestart,
    }
}

[AttributeUsage(AttributeTargets.Field)]
public class ErrorCodeAttribute : Attribute
{
    public ErrorCode.Code code;

    public ErrorCodeAttribute(ErrorCode.Code code)
    {
        this.code = code;
    }
}
