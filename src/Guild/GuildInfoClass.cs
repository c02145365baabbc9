/*
 * Plain data holders for a guild and its members, filled by constructor or by direct field writes.
 * GuildInfo holds the guild's identity, level, experience and headcount fields, and GuildData
 * extends it with point, experience and score properties plus a member dictionary keyed by int.
 * GuildMemberData stores one member's identifiers, class, name and level. The only logic is
 * IsFullMember, which compares two counters that neither constructor sets.
 */
using System;
using System.Collections.Generic;
using Nettention.Proud;

namespace Guild
{
public class GuildInfo
{
	public long 		guildID;			// 길드 ID
	public string		guildName;			// 길드 이름
	public string		guildNote;			// 길드메세지
	public short		guildEmblem;		// 길드 마크 ID
	public int			guildLv;			// 길드 Level
	public int			guildExp;			// 길드 경험치
	public int			guildLevPerson;		// 기본 인원
	public int			guildExtPerson;		// 추가 인원
	public int			guildPerson;		// 길드 인원
	public string		guildMasterName;	// 길드 마트 이름
	/// <summary>
	/// Neither constructor assigns this, so it keeps 0 until set directly.
	/// </summary>
	public long guildMasterUSN = 0;
	public int			guildPoint;			// 길드 포인트
	public string		guildActiveFlag;	// 활동 플레그
	public long			regDate;			// 길드 생성 정보
	public long             Rank;

	/// <summary>
	/// These two counters are separate from guildLevPerson, guildExtPerson and guildPerson, and
	/// callers must set both themselves.
	/// </summary>
	public int           _MaxNum_OfMember = 0;
	public int           _Num_OfMember = 0;

	public GuildInfo()
	{
		guildID         = 0;
		guildName       = String.Empty;
		guildNote       = String.Empty;
		guildEmblem     = 0;
		guildLv         = 0;
		guildExp		= 0;
		guildLevPerson  = 0;
		guildExtPerson  = 0;
		guildPerson     = 0;
		guildMasterName = String.Empty;
		guildPoint      = 0;
		guildActiveFlag = String.Empty;
		regDate			= -1;
	}
	/// <summary>
	/// The int ID widens into the long guildID field.
	/// </summary>
	public GuildInfo( int nguildID, 
						  string sGuildName, 
						  string sGuildNote,
						  short nEmblem, 
						  int nGulidLev,
						  int nGuildExp,
						  int nguildLevPerson, 
						  int nguildExtPerson,
						  int nguildPerson,
						  string nguildMaster,
						  int nguildPoint,
						  string sguildActiveFlag,
						  long nregDate)
	{
		guildID         = nguildID;
		guildName       = sGuildName;
		guildNote       = sGuildNote; 
		guildEmblem     = nEmblem;
		guildLv         = nGulidLev;
		guildExp		= nGuildExp;
		guildLevPerson  = nguildLevPerson;
		guildExtPerson  = nguildExtPerson;
		guildPerson     = nguildPerson;
		guildMasterName = nguildMaster;
		guildPoint      = nguildPoint;
		guildActiveFlag = sguildActiveFlag;
		regDate			= nregDate;
	}

	public bool IsFullMember()
	{
		// Exact equality: with both counters at their default 0 this returns true, and a count of
		// 31 against a maximum of 30 returns false.
		return (_MaxNum_OfMember == _Num_OfMember);
	}
}

public class CoatOfArms_Of_Guild
{
	public int Code = 0;
};


// 길드정보 
public class  GuildData : GuildInfo
{
	private int _Point	= 0;
	private int _Exp	= 0;
	private int _Score	= 0;

	/// <summary>
	/// The constructor does not create this, so it stays null until assigned.
	/// </summary>
	public Dictionary<int, GuildMemberData>    Members;

	public GuildData()
	{
	}

	/// <summary>
	/// Point, Exp and Score use private fields distinct from the inherited guildPoint and guildExp,
	/// so the two sets of values do not track each other.
	/// </summary>
	public int Point
	{
		get
		{
			return _Point;
		}
		set
		{
			_Point = value;
		}
	}

	public int Exp
	{
		get
		{
			return _Exp;
		}
		set
		{
			_Exp = value;
		}
	}

	public int Score
	{
		get
		{
			return _Score;
		}
		set
		{
			_Score = value;
		}
	}
}




// 길드원 정보
public class GuildMemberData
{
	public int Code = 0;

    /// <summary>
    /// USN and USERID expose private strings that start as null.
    /// </summary>
    public string USN
	{
		get
		{
			return UserUSN;
		}
		set
		{
			this.UserUSN = value;
		}
	}
	private string UserUSN;


    public string USERID
	{
		get
		{
			return UserID;
		}
		set
		{
			this.UserID = value;
		}
	}
	private string UserID;


	/// <summary>
	/// LevelPerson – 운영진
	/// ExtendPerson – 일반유저
	/// </summary>
	public GuildMemberClass _Class = 0;

	/// <summary>
	/// 멤버이름
	/// </summary>
    public string Name;
	
	/// <summary>
	/// 맴버 레벨
	/// </summary>
	public int level = 0;
}
}
