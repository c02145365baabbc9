using UnityEngine;
using static HttpGameServer;
using System;
using System.Collections.Generic;

public class GuildPenaltyInfo : BaseRes
{
	public Int64 blockPenaltyTime;
	public Int64 joinPenaltyTime;
	public Int64 makeGuildPenaltyTime;
	public Int64 ExistGuildSN;

	public void OpenLeaveGuildBox_fail_BlockDate()
	{
		// The whole hours left until the block ends. Less than an hour is shown as 1.
		int hour = (int)(Util.UtilTime.ConvertLocalTime(blockPenaltyTime) - DateTime.Now).TotalHours;
		if (hour <= 0)
			hour = 1;

		MessageBox.Show("",  string.Format(StringTable.Get("Guild_Penalty_Time"), hour), true, () => { }, MessageBox.PopupDepth.RefPrefab);
	}

	public void OpenLeaveGuildBox_fail_MakeGuildPenalty()
	{		
		int hour = (int)(Util.UtilTime.ConvertLocalTime(makeGuildPenaltyTime) - DateTime.Now).TotalHours;
		if (hour <= 0)
			hour = 1;

		MessageBox.Show("",  string.Format(StringTable.Get("Guild_Penalty_Time"), hour), true, () => { }, MessageBox.PopupDepth.RefPrefab);
	}
	
	public void OpenLeaveGuildBox_fail_JoinBlockDate()
	{
		int hour = (int)(Util.UtilTime.ConvertLocalTime(joinPenaltyTime) - DateTime.Now).TotalHours;
		if (hour <= 0)
			hour = 1;

		MessageBox.Show("",  string.Format(StringTable.Get("Guild_Join_Time"), hour), true, () => { }, MessageBox.PopupDepth.RefPrefab);
	}

	public bool CheckPenaltyOpenBox()
	{
		// The first branch runs only when ExistGuildSN is also -1.
		return CheckPenaltyOpenBox(-1);
	}
	/// <summary>
	/// Returns true only when a notice is shown.
	/// </summary>
	public bool CheckPenaltyOpenBox(long inGuildSN)
	{
		bool isbox = false;
		if (ExistGuildSN == inGuildSN)
		{
			// Expiry is compared in UTC, while the notice text uses the local-time conversion.
			if (Util.UtilTime.ConvertUtcTime(blockPenaltyTime) > DateTime.UtcNow)
			{
				OpenLeaveGuildBox_fail_BlockDate();
				isbox = true;
			}
		}
		else
		{
			// The make-guild penalty is checked before the join penalty, so when both are active
			// only the make-guild notice appears.
			if (Util.UtilTime.ConvertUtcTime(makeGuildPenaltyTime) > DateTime.UtcNow)
			{
				OpenLeaveGuildBox_fail_MakeGuildPenalty();
				isbox = true;
			}
			else if (Util.UtilTime.ConvertUtcTime(joinPenaltyTime) > DateTime.UtcNow)
			{
				OpenLeaveGuildBox_fail_JoinBlockDate();
				isbox = true;
			}
		}

		return isbox;
	}
}

public class GuildInfo
{
	// 길드 고유 식별키
	public Int64 guildSN					= 0;
	// 길드 이름
	public string guildName					= "";
	// 길드 소개
	public string guildNote					= "";
	// 길드 엠블럼
	public int guildEmblem					= 0;
	// 길드 레벨
    public int guildLv                      = 0;
    // 길드 경험치
    public int guildExp						= 0;
	// 길드 인원 제한
	public int guildLevPerson				= 0;
	// 길드 확장 정보
	public int extIdx						= 0;
	// 길드 추가 인원
	public int guildExtPerson				= 0;
	// 길드 인원
	public int guildPerson					= 0;
	// 길드 마스터 이름
	public long guildMaster					= 0;
	// 길드 부마스터 인원
	public int guildSecondMasterCount		= 0;
	// 점수
	public int guildPoint					= 0;
	// 길드 활동 플래그
	public string guildActiveFlag			= "";
	// 가입 승인 방식 자동승인인지
	public string guildAutoConsentFlag		= "";
	// 길드 가입 폭파 금지 관련 정보
	public string guildBanCount				= "";
	public Int64 guildBanDate				= 0;
	// 일일 공적
	public int dayScore						= 0;
	// 이전 일일 공적
	public int dayBeforeScore				= 0;
	// 길드 등록 일시 
	public Int64 regDate					= -1;
	// 길드의 마스터 닉네임
	public string nickName					= "";
	// 길드 상위 랭크 %
	public float rankRate					= 100f;

	public float RankRate
	{
		get{return rankRate;}
		set{rankRate = value;}
	}

	// 길드 랭크
	public Int64 Rank			    		= -1;
	// 길드 공적치
	private int _Score						= 0;
	//지난 시즌 Score
	public int lastSeasonScore 				= 0;

	/// <summary>
	/// Alias for nickName; guildMaster holds a number, not the name.
	/// </summary>
	public string guildMasterName
	{
		get{return nickName;}
		set{nickName = value;}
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
	public Dictionary<Int64, GuildMemberEntity> Members;
	//길드 폭파 경고관련
	public GuildPenaltyInfo PenaltyInfo;

	public GuildInfo()
	{
		guildSN         = 0;
		guildName       = String.Empty;
		guildNote       = String.Empty;
		guildEmblem     = 0;
        guildLv         = 0;
        guildExp		= 0;
		guildLevPerson  = 0;
		extIdx			= 0;
		guildExtPerson  = 0;
		guildPerson     = 0;
		guildMaster     = 0;
		// Assigns nickName through the alias property.
		guildMasterName = String.Empty;
		guildSecondMasterCount	= 0;
		guildPoint      = 0;
		guildActiveFlag = String.Empty;
		guildAutoConsentFlag = String.Empty;
		guildBanCount = String.Empty;
		guildBanDate	= 0;
		dayScore		= 0;
		dayBeforeScore	= 0;
		regDate			= -1;
		Rank			= -1;
		rankRate		= 100f;
		
		Members			= new Dictionary<long, GuildMemberEntity>();
	}

	/// <summary>
	/// Base plus extra slots. For example, 30 + 5 gives 35.
	/// </summary>
	public int MaxNum_OfMember
	{
		get
		{
			return guildLevPerson + guildExtPerson;
		}
	}

	/// <summary>
	/// 자동가입 승인 on/off 여부 반환
	/// </summary>
	public bool bAutoConsent
	{
		get
		{
			// Only "Y" is true. The empty default reads false. The setter writes only "Y" or "N".
			return (guildAutoConsentFlag == "Y");
		}
		set
		{
			if (value)
				guildAutoConsentFlag = "Y";
			else
				guildAutoConsentFlag = "N";
		}
	}

	public bool IsFullMember()
	{
		// Exact equality, so 36 members against a limit of 35 reads as not full.
		return (MaxNum_OfMember == guildPerson);
	}

	public void MemberListNickNameClear()
	{
		if (Members == null)
			return;
			
		foreach (KeyValuePair<long, GuildMemberEntity> pair in Members)
		{
			pair.Value.nickName = string.Empty;
		}
	}

	/// <summary>
	/// Silently does nothing when Members is null.
	/// </summary>
	public void AddGuildMember(Recv_GuildMemberEntity Info)
	{
		if (Members == null)
			return;

		// An existing usn is updated in place, so a repeated member never makes Add throw.
		if (!Members.ContainsKey(Info.usn))
		{
			GuildMemberEntity member = new GuildMemberEntity();
			member.SetData(Info);
			Members.Add(member.usn, member);
		}
		else
		{
			Members[Info.usn].SetData(Info);
		}
	}

	public void DeleteMemberListNickNameEmpty()
	{
		if (Members == null)
			return;

		int count = 0;
		foreach (KeyValuePair<long, GuildMemberEntity> pair in Members)
		{
			if (pair.Value.nickName.Length <= 0)
			{
				count++;
			}
		}

		// Keys are gathered first, because removing from a Dictionary while enumerating it throws.
		long[] userSNArray = new long[count];
		count = 0;
		foreach (KeyValuePair<long, GuildMemberEntity> pair in Members)
		{
			if (pair.Value.nickName.Length <= 0)
			{
				userSNArray[count] = pair.Value.usn;
				count++;
			}
		}

		for (int i = 0; i < userSNArray.Length; ++i)
		{
			Members.Remove(userSNArray[i]);
		}
	}
}

// 길드 추천 목록 정보
public class RecommendGuildInfo
{
	// 길드 고유 식별키
	public Int64 guildSN					= 0;
	// 길드 이름
	public string guildName					= "";
	// 길드 엠블럼
	public int guildEmblem					= 0;
	// 길드 레벨
	public int guildLv						= 0;
	// 길드 인원
	public int guildPerson					= 0;
	// 길드 마스터 USN
	public Int64 guildMaster				= 0;
	// 길드 마스터 이름
	public string guildMasterName			= "";
	// 길드 활동 플래그
	public string guildAutoConsentFlag		= "";
	// 길드 인원 제한
	public int guildLevPerson				= 0;
	// 길드 추가 인원
	public int guildExtPerson				= 0;
	// 길드 순위
	public int Rank							= -1;

	public RecommendGuildInfo()
	{
		guildSN			= 0;
		guildName		= String.Empty;
		guildEmblem		= 0;
		guildLv			= 0;
		guildPerson		= 0;
		guildMaster		= 0;
		guildMasterName = String.Empty;
		guildAutoConsentFlag = String.Empty;
		guildLevPerson	= 0;
		guildExtPerson  = 0;
		Rank			= -1;
	}

	/// <summary>
	/// Same sum as GuildInfo.MaxNum_OfMember. IsFullMember below also uses exact equality.
	/// </summary>
	public int MaxNum_OfMember
	{
		get
		{
			return guildLevPerson + guildExtPerson;
		}
	}

	public bool IsFullMember()
	{
		return (MaxNum_OfMember == guildPerson);
	}
}

public class GuildApplicant
{
	public Int64 UserSN;								//지원자 UserSN
	public string Name;									//지원자 이름
	public int level;									//지원자 레벨
	public int characterCode;
	public int helmetItemCode;
	public Int64 loginDate;								//지원자 최근 접속일
}

public class GuildMission
{
	public Int64 AchievementCode;
	public Int64 AchievementCounts;
}
