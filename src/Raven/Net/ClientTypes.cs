namespace Raven.Net
{
    /// <summary>
    /// Client types
    /// </summary>
    internal enum ClientTypes
    {
        ClientTypes_None = 0,
        /// <summary>
        /// user client
        /// </summary>
        ClientTypes_User,
        /// <summary>
        /// manager server
        /// </summary>
        ClientTypes_Server,

        /// <summary>
        /// Equals 3; it must stay last to remain one past the real types.
        /// </summary>
        ClientTypes_Max
    };
}
