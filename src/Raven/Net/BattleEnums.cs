namespace Raven.Net
{
    /// <summary>
    /// Define Battle mode types.
    /// </summary>
    public enum BattleModeTypes
    {
        /// <summary>
        /// Battle mode is none.
        /// </summary>
        BattleMode_None = 0,

        /// <summary>
        /// 1 VERSUS 1 PvP battle.
        /// </summary>
        BattleMode_1vs1,
        /// <summary>
        /// 3 VERSUS 3 PvP battle.
        /// </summary>
        BattleMode_3vs3,
        /// <summary>
        /// Friendly PvP battle.
        /// </summary>
        BattleMode_Friendly,

        /// <summary>
        /// Max count of battle mode types
        /// </summary>
        BattleMode_Max
    };

    /// <summary>
    /// Define battle logon call back result.
    /// </summary>
    public enum BattleLogonResult
    {
        /// <summary>
        /// Battle logon success.
        /// </summary>
        BattleLogonResult_Ok = 0,
        /// <summary>
        /// Not exists user.
        /// </summary>
        BattleLogonResult_NotExists,
        /// <summary>
        /// Already exists user.
        /// </summary>
        BattleLogonResult_Exists,
        /// <summary>
        /// Unexcepted error.
        /// </summary>
        BattleLogonResult_Unexcept
    };

    /// <summary>
    /// Define battle join call back result.
    /// </summary>
    public enum BattleJoinResult
    {
        /// <summary>
        /// Battle join success.
        /// </summary>
        BattleJoinResult_Ok = 0,
        /// <summary>
        /// Invalid battle id.
        /// </summary>
        BattleJoinResult_Invalid,
        /// <summary>
        /// Not exists battle id.
        /// </summary>
        BattleJoinResult_NotExists,
        /// <summary>
        /// Unexcepted error.
        /// </summary>
        BattleJoinResult_Unexcepted
    };
}
