using System;

/// <summary>
/// The player's own account: withdrawal.
/// </summary>
public partial class HttpGameServer
{
    public class ProtocolPlayerWithDraw
    {
        public class Req { }

        public class Res : BaseRes { }

        public static void Request(bool useLoading, Req protocol, Action<Res> ret)
        {
            Post("PlayerWithDraw", protocol, useLoading, ret);
        }
    }

    /// <summary>
    /// Withdraws the player's account; with useLoading the loading view is up while it is sent.
    /// </summary>
    public static void RequestPlayerWithDraw(bool useLoading, Action<ProtocolPlayerWithDraw.Res> callback)
    {
        ProtocolPlayerWithDraw.Req protocol = new ProtocolPlayerWithDraw.Req();

        ProtocolPlayerWithDraw.Request(useLoading, protocol, callback);
    }
}
