// Stand-in for the ProudNet networking library (Nettention.Proud): a received message and the
// context a stub hands to its handler.

namespace Nettention.Proud
{
    /// <summary>
    /// A message as it arrived: the sender, how it travelled, and its bytes (read from ReadOffset).
    /// </summary>
    public class ReceivedMessage
    {
        public ReceivedMessage(HostID remoteHostID, Message message)
        {
            RemoteHostID = remoteHostID;
            ReadOnlyMessage = message;
        }

        public HostID RemoteHostID { get; set; }
        public bool IsRelayed { get; set; }
        public EncryptMode EncryptMode { get; set; }
        public CompressMode CompressMode { get; set; }
        public Message ReadOnlyMessage { get; set; }
    }

    /// <summary>
    /// What a handler learns about the call besides its arguments; the stub fills it from the
    /// ReceivedMessage and the host tag.
    /// </summary>
    public class RmiContext
    {
        public HostID sentFrom;
        public bool relayed;
        public object hostTag;
        public EncryptMode encryptMode;
        public CompressMode compressMode;
    }
}
