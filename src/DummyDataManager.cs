/*
 * Keeps the player's latest user info and game user, replacing each only when a ReloadAll answer
 * carries it, and records which channel the account is linked to. The link state starts as guest
 * and changes only when setUserAccountConnectionInfo runs; the getter returns the last value read.
 */
using GlobalEnums;

/// <summary>
/// The player's data as the server last sent it.
/// </summary>
public class DummyDataManager
{
    public class UserInfo
    {
        public string nickName = string.Empty;
    }

    public class UserGame
    {
        public string BattleNormalLeagueGrade = string.Empty;
    }

    private static DummyDataManager instance;

    public static DummyDataManager Instance
    {
        get
        {
            if (instance == null)
                instance = new DummyDataManager();
            return instance;
        }
    }

    /// <summary>
    /// Starts empty, so nickName reads as an empty string before any ReloadAll answer.
    /// </summary>
    public UserInfo DefalutUserInfo = new UserInfo();
    public UserGame GameUser = new UserGame();

    private eUserAccountConnectionInfo userAccountConnectionInfo = eUserAccountConnectionInfo.eGuest;

    /// <summary>Takes the user info and game user of a ReloadAll answer.</summary>
    public void ResultReloadAll(HttpGameServer.ProtocolReloadAll.Res res)
    {
        // A part missing from the answer keeps the previous object, so these fields never become
        // null.
        if (res.userInfo != null)
            DefalutUserInfo = res.userInfo;
        if (res.gameUser != null)
            GameUser = res.gameUser;
    }

    /// <summary>Reads which channel the account is linked to: none, Facebook, or another.</summary>
    public void setUserAccountConnectionInfo()
    {
        STPlayDraveLioHandler sdk = STPlayDraveLioHandler.Instance;
        // Facebook is checked first: an account linked to Facebook and another channel counts as a
        // Facebook connection.
        if (sdk.GetChannelIDFacebook() != null)
            userAccountConnectionInfo = eUserAccountConnectionInfo.eFacebookConnection;
        else if (sdk.GetChannelIDEveryFenreto() != null || sdk.GetChannelIDGooglePlus() != null || sdk.GetChannelIDAppleGameCenter() != null)
            userAccountConnectionInfo = eUserAccountConnectionInfo.eSomethingConnection;
        else
            userAccountConnectionInfo = eUserAccountConnectionInfo.eGuest;
    }

    public eUserAccountConnectionInfo getUserAccountConnectionInfo()
    {
        return userAccountConnectionInfo;
    }
}
