// Stand-in for the ProudNet networking library (Nettention.Proud): the ID and mode enums that the
// game's RMI stubs use.

namespace Nettention.Proud
{
    /// <summary>
    /// Identifies a host on the network. None means the sender is not known.
    /// </summary>
    public enum HostID
    {
        HostID_None = 0,
        HostID_Server = 1
    }

    /// <summary>
    /// Identifies a remote call on the wire; the values are given by each stub's Common class.
    /// Two bytes on the wire (see Message.Write(RmiID)).
    /// </summary>
    public enum RmiID : ushort
    {
        RmiID_None = 0
    }

    /// <summary>
    /// How a message was encrypted on the way; the stubs copy it into the RmiContext.
    /// </summary>
    public enum EncryptMode
    {
        EncryptMode_None = 0,
        EncryptMode_Secure = 1
    }

    /// <summary>
    /// How a message was compressed on the way; the stubs copy it into the RmiContext.
    /// </summary>
    public enum CompressMode
    {
        CompressMode_None = 0,
        CompressMode_Zip = 1
    }
}
