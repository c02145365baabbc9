namespace Raven.Net
{
    /// <summary>
    /// Enums of messages
    /// </summary>
    public enum MessageTypes
    {
        /// <summary>
        /// None message
        /// </summary>
        MessageType_None = 0,
        /// <summary>
        /// Notice message
        /// </summary>
        MessageType_Notice,
        /// <summary>
        /// Chat message
        /// </summary>
        MessageType_Chat,
        /// <summary>
        /// Item alert message
        /// </summary>
        MessageType_Item,
        /// <summary>
        /// Guild request message
        /// </summary>
        MessageType_Guild,
        /// <summary>
        /// Block alert message
        /// </summary>
        MessageType_Block,
        /// <summary>
        /// Overlaped logon alert message
        /// </summary>
        MessageType_OverlapLogon,
        /// <summary>
        /// Raid invite message
        /// </summary>
        MessageType_RaidInvite,

        /// <summary>
        /// maximum count of message types
        /// </summary>
        MessageType_Max
    };

    /// <summary>
    /// Enums of STS messages
    /// </summary>
    internal enum STSMessageTypes
    {
        /// <summary>
        /// Starts at 100, clear of the MessageTypes values 0–8, so the two sets never collide as
        /// raw numbers.
        /// </summary>
        STSMsg_None = 100,
        STSMsg_Item,
        STSMsg_Guild,

        /// <summary>
        /// Equals 103; the number of real kinds is this minus the 100 base, which gives 3.
        /// </summary>
        STSMsg_Max
    };
}
