/// <summary>
/// A mail the player sends: who sends it, to whom, and the item it carries.
/// </summary>
public class MessageItem
{
    public string fromNickName;
    public long sendUSN;
    public int titleIdx;
    public int period;
    public int itemCode;
    public int cnt;
}

/// <summary>
/// A mail in the player's mailbox, by its post serial, and the item it carries.
/// </summary>
public class ReceiveItem
{
    public long psn;
    public int itemCode;
    public int cnt;
}

/// <summary>
/// How a guild war battle ended for the player.
/// </summary>
public class GameEndResult
{
    public int score;
    public int playTime;
}

/// <summary>
/// A guild member row as the server sends it.
/// </summary>
public class Recv_GuildMemberEntity
{
    public long usn;
    public string nickName;
}

/// <summary>
/// A member of a guild, kept in GuildInfo.Members by usn.
/// </summary>
public class GuildMemberEntity
{
    public long usn;
    public string nickName = string.Empty;

    public void SetData(Recv_GuildMemberEntity info)
    {
        usn = info.usn;
        nickName = info.nickName != null ? info.nickName : string.Empty;
    }
}
