/**
 * game constant definitions.
*/
using UnityEngine;
using System;


public enum QUESTSEASON
{
	None,
	SEASON1,
	SEASON2,
	Max,
}

public enum NewContentsDownloadAllow
{
	Allow,
	NotAllow,
	None,
}

/// <summary>
/// eDefault comes first, so each name is one higher than in eEquipmentbookSubTab, e.g. eCape is 2
/// here and 1 there.
/// </summary>
public enum eEquipmentSelectType
{
	eDefault,
	eArmor,
	eCape,
	eWeapon,
	eNecklace,
	eRing,
	eBelt,
	eAccessory,
	eMax,
}

public enum eEquipmentbookTab
{
	eLuke = 0,
	eNiel,
	eBango,
	eAccessory,
	eMax
}

public enum eEquipmentbookSubTab
{
	eArmor = 0,
	eCape,
	eWeapon,
	eNecklace,
	eRing,
	eBelt,
	eMax
}

public enum eEquipmentBottomFrame
{
	eDefault = 0,
	eAccessory,
	eMax
}
// Mission 사용 Enums
namespace AchievementEnums
{
	public enum eCategory { 
		Quest = 0,     // 퀘스트 미션
		Adventure = 1, // 모험 모드 미션
		Raid = 2,      // 보스 레이드 모드 미션
		DailyDungeon = 3,  // 일일던전 미션
		Pvp = 4,       // PvP 미션
		Friend = 5,    // 친구 미션
	}
	
	public enum eAchievementType {
		Invalid = -1,
		General = 0,  // 일반 업적
		Period = 1,   // 주, 일간 업적
		RavenMission = 2, // 레이븐 미션
		Event = 3, // 이벤트 미션
		_TypeMax,
	}
	
	/// <summary>
	/// Byte-backed like eTimeLimit, so values must fit 0-255; both start at 1.
	/// </summary>
	public enum eStepStyle : byte
	{
		Single = 1,
		Repeat = 2,
		Sequence = 3,
		Rotate = 4,
	}
	
	public enum eTimeLimit : byte {
		Limitless = 1,
		Daily = 2,
		Weekly = 3,
		Monthly = 4,
		EventLimit = 5,
	}
	
	public enum ePeriodRewardCode {
		DailyReward = 1,
		WeeklyReward = 2,
		MonthlyReward = 3,
	}
	
	public enum eProceedState
	{
		Progress = 1, // 진행중.
		Complete = 2, // 진행완료
		Receipt = 3,  // 수령완료
		NextStep = 4, // 다음 단계있음.

	}
	
	/// <summary>
	/// Daily codes run 33003-33009 and weekly 34003-34007; PERIOD_ERROR is -1 though declared last.
	/// </summary>
	public enum ePeriodCode{
		DAILY_01 = 33003,
		DAILY_02,
		DAILY_03,
		DAILY_04,
		DAILY_05,
		DAILY_06,
		DAILY_07,
		WEEKLY_01 = 34003,
		WEEKLY_02,
		WEEKLY_03,
		WEEKLY_04,
		WEEKLY_05,
		PERIOD_ERROR = -1,
	}
}
