namespace Raven.Net
{
    /// <summary>
    /// Packet positions
    /// </summary>
    public enum PACKET_POSITION
    {
        /// <summary>
        /// send client to server
        /// </summary>
        CLIENT_SERVER = 0,

        /// <summary>
        /// send server to server
        /// </summary>
        SERVER_SERVER,

        /// <summary>
        /// send server to client
        /// </summary>
        SERVER_CLIENT
    };
}
