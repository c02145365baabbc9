namespace Raven.Net.ErrorCode
{
    /// <summary>
    /// Chat server logon failure reasons.
    /// </summary>
    public enum ChatLogonFailedReason
    {
        /// <summary>
        /// Here 0 is a failure reason, not a None value, and there is no success member.
        /// </summary>
        ChatLogonFailed_NotExists = 0,
        ChatLogonFailed_AlreadyExists = 1,
        ChatLogonFailed_Full = 2,
        ChatLogonFailed_Unexcepted = 3
    };

    /// <summary>
    /// Chat channel move results.
    /// </summary>
    public enum ChatMoveChannelResult
    {
        /// <summary>
        /// None is 0 and Ok is 1, so a zeroed result does not mean success.
        /// </summary>
        ChatMoveChannelResult_None = 0,
        ChatMoveChannelResult_Ok = 1,
        ChatMoveChannelResult_WrongNumber = 2,
        ChatMoveChannelResult_Full = 3,
        ChatMoveChannelResult_Like = 4,
        ChatMoveChannelResult_Unexcepted = 5
    };

    /// <summary>
    /// Chat channel move results on logon.
    /// </summary>
    public enum ChatMoveChannelResult_Login
    {
        /// <summary>
        /// The numbering is separate: Full is 5 here but 3 in ChatMoveChannelResult, so do not cast
        /// between the two.
        /// </summary>
        ChatMoveChannelResult_Login_None = 0,
        ChatMoveChannelResult_Login_Ok = 1,
        ChatMoveChannelResult_Login_AlreadyExists = 2,
        ChatMoveChannelResult_Login_NotExists = 3,
        ChatMoveChannelResult_Login_WrongNumber = 4,
        ChatMoveChannelResult_Login_Full = 5,
        ChatMoveChannelResult_Login_Like = 6,
        ChatMoveChannelResult_Login_Unexcepted = 7
    };

    /// <summary>
    /// Sts server logon results.
    /// </summary>
    public enum StsLogonResult
    {
        /// <summary>
        /// None
        /// </summary>
        StsLogonResult_None = 0,
        /// <summary>
        /// Logon success
        /// </summary>
        StsLogonResult_Ok = 1,
        /// <summary>
        /// invalid client types
        /// </summary>
        StsLogonResult_ClientTypes = 2,
        /// <summary>
        /// Unexcept error
        /// </summary>
        StsLogonResult_Unexcepted = 3
    };
}
