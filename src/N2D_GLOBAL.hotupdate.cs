using UnityEngine;
using System;

public enum eGAME_FRIEND_SORT_TYPE
{
	GAME_FRIEND_SORT_NONE 						= 0,
	GAME_FRIEND_SORT_NAME 						,
	GAME_FRIEND_SORT_DATE 						,
	/// <summary>
	/// 3, the count of sort types before it, NONE included.
	/// </summary>
	GAME_FRIEND_SORT_TOTAL 						,
}

public enum eShopType
{
	eShop				=	0,
	eSmithy				,
	ePet				,
	eInventory			,
	eDogam				,
	eTutorial			,
	eGameReady			,
	ePVPReady			,
	eBossReady			,
	eRankPopup			,
	eFriendInfo			,
	eTraining			,
	eFriends			,
	eMission			,
	eMain				,
	
	
	MAX_				,	

}

public enum eOptionTab
{
	eOptionTab_Game 						= 0,
	eOptionTab_Noti ,
	eOptionTab_Sound ,
	eOptionTab_Info ,
	
	eMax
}


public enum eSmithyPage 
{
	eNone			= 0,
	eLevelUp		,
	eTranscendence	,
	eUpgrade		,
	eEnhance		,
	eMix			,
}

public enum ePetPage
{
	eBuy,
	eManagement,
	eMix,
	
}

/// <summary>
/// Here and in the condition enums below, Size is last and equals the member count, e.g. 3 here.
/// </summary>
public enum eUnusualStateType
{
	None,
	Fear,
	Freeze,

	Size,
}

public enum eConditionValueApplyType
{
	None,		// 적용 타입 없음
	Ratio,		// 비율 적용
	Absolute,	// 절대치 적용
	
	Size,
}

public enum eConditionAdvantageType
{
	Advantage,		// 이득
	Disadvantage,	// 손해
	
	Size,
}

public enum eConditionScope
{
	Single,			// 적용 대상
	Party,			// 적용 대상
	
	Size,
}

public enum eConditionHealType
{
	Value,		// 정해진 값
	SelfHalf,	// 시전자 체력의 반
	CasterMax,	// 시전자 최대 체력
	
	Size,
}

public enum eConditionHealKind
{
	None,			// 정보 없음
	Immediately,	// 즉시 회복
	Dot,			// 틱 회복
	
	Size,
}


public enum eDisableTimeType
{
	End,		// 종료 시각
	Time,		// 발동 후 지속 시간
	
	Size,
}

/// <summary>
/// Shares names with eDisableTimeType but not numbers: End is 1 here and 0 there, Time 2 here and 1
/// there, so values can't be cast across.
/// </summary>
public enum eEnableTimeType
{
	Start,		// 발동 시작 시각
	End,		// 종료 시각
	Time,		// 발동 후 지속 시간
	External, 	// 외부에서 생성 - 시간으로 종료되지 않고 이벤트에 의해 종료
	
	Size,
}

public enum eConditionStateType
{
	Move,
	Attack,
	Skill,
	Damage,
	KnockBack,
	KnockDown,
	Roll,

	Size,
}

public enum eAbilityType
{
	DualSword		, 	// :  A(양손검). dual sword
	SwordSheild  	,	// B: 검 + 방패. sword + shield.
	
	MAX_ 			,
}

public enum eRootWeaponType
{
	Dual		,	// : A(양손). Dual
	Shield	   ,	// B: 방패. Shield.
	Great ,       // 대검 Great
	_MAX        ,
}

public enum eSubWeaponType
{
	Sword        ,  	// 검 Sword
	Axe	        ,	// 도끼 axe
	Katar       ,	// 단검 dagger
	_MAX        ,
}

public enum eArmorType
{
	Body	,	// : 바디(A)
	Helmet  ,	// 투구.
	Gloves  ,	// 장갑.
	Shoes   ,	// 신발.

	MAX_	,		
}

public enum eAccessoryType
{
	Necklace	, // 목걸이
	Ring		, // 반지
	MAX_		,		
}

/// <summary>
/// Each PLUS is even and its PERCENT the next number, e.g. E_DEF_PLUS 6 and E_DEF_PERCENT 7.
/// </summary>
public enum eArmorStatsType
{
	E_HP_PLUS		= 0,
	E_HP_PERCENT		,
	E_ATK_PLUS			,
	E_ATK_PERCENT		,
	E_ATKSPEED_PLUS		,
	E_ATKSPEED_PERCENT	,
	E_DEF_PLUS			,
	E_DEF_PERCENT		,
	E_CRITICAL			,
	E_COOLTIME			,
}

public enum ePassiveInvokeType
{
	E_NONE 						,
	E_LOWER_HP_PASSIVE			,//용이일때 효과 발동 낮은 hp
	E_REVIVAL_PASSIVE			,//루크일때 효과 발동 레이븐 부활
	E_CRI_HIT_PASSIVE			,//치명타 발동시 효과 발동 치명타
	E_CRI_DAMAGE_PASSIVE		,//치명타 데미지계열 효과 발동
	E_COMBO_COUNT_PASSIVE		,//니엘 고유 검무 콤보카운트 수
	E_COMBO_COMPLETE_PASSIVE	,//명중 후 [파멸의기원 or 천상의회피] 게이지 채워짐
	E_DAMGAE_PASSIVE			,//데미지를 줄 때 연출.
	E_HIT_PASSIVE				,//적 명중 후 [파멸의기원 or 천상의회피] 게이지 채워짐
	E_DODGE_SKILL_USEPASSIVE	,//회피 시 스킬 or 파멸연환격 사용
	E_SKILL_USE_PASSIVE			,//파멸, 천상 스킬 or 파멸연환격 사용
}

/// <summary>
/// Implicit runs give E_REVIVE 9 and E_ATK_UP 18; _MAX is 61.
/// </summary>
public enum ePassiveType
{
	
	E_HEAL_UP 					= 3,
	E_PROTECT 					,
	E_DEFENSE_UP				,
	E_DOT_HEAL_UP				,
	E_CRI_PERCENT_UP			,
	E_ATK_SPEED_UP				,
	E_REVIVE					,
	E_VAMPIRE					= 17		, //17 : 흡수
	E_ATK_UP					,
	E_MOVE_SPEED_UP				= 28	,
	E_CRI_DAMAGE_UP				= 29	,
	E_BUSERKER					= 60	,	//60 : 버서커.
	
	_MAX						,
}

public enum eActorType
{
	eFRIEND 	,	// 탐색에 나선 전우.
	ePVP		,	// PVP.
	
	MAX_        ,
}

/// <summary>
/// Gold 1, Crystal 2 and FriendShip 3 have the same numbers as in PRICE_TYPE.
/// </summary>
public enum eSaleType
{
	None 				= 0,
	Gold				,
	Crystal				,
	FriendShip			,
	Cash				,
	Portal				,
	PVPTicket			,
	BossTicket			,
	HeavenStone			,
	GuildPoint			,
	WeaponHeavenStone	,
	ArmorHeavenStone	,
	AccHeavenStone		,
	
	MAX_		,
}

public enum eAttendance
{
	eNormal,	// 평소 접속자.
	eNew,		// 신규 유저.
	eReturn,	// 휴면 복귀 유저.	
}

/// <summary>
/// Starts at 1, so eMaxCount is 4 while there are three difficulties.
/// </summary>
public enum eDailyDifficulty
{
	eEasy = 1,
	eNormal,
	eHard,
	eMaxCount,
}

/// <summary>
/// Monday is 0 here, while System.DayOfWeek puts Sunday at 0; a direct cast gives the wrong day.
/// </summary>
public enum eDaily
{
	eMon = 0,
	eTue,
	eWed,
	eThu,
	eFri,
	eSat,
	eSun,
	eMaxCount,
}

public enum ShopCategory
{
	cat_DequpleGacha = 0,
	cat_Item,
	cat_Gold,
	cat_Potal,
	cat_Crystal,
	cat_Potion,
}

/// <summary>
/// Values 2-5 equal InputType.eActionButtonType Skill_1 to Skill_4; E_SKILLBTN_MAX is 6, not a
/// count.
/// </summary>
public enum eSkillBtn
{
	E_SKILL_1 	= 2,
	E_SKILL_2  	,
	E_SKILL_3	,
	E_SKILL_4	,
	
	E_SKILLBTN_MAX
}

/// <summary>
/// Each value equals eRootWeaponType * 3 + eSubWeaponType, e.g. ShieldAxe 4 = Shield 1 * 3 + Axe 1;
/// reordering either enum breaks this.
/// </summary>
public enum eWeaponType
{
	DualSword         ,  // : A(양손검). dual sword
	DualAxe           ,  // : A(양손도끼). dual axe
	DualKatar       , 	 // : A(양손비수). dual katar
	ShieldSword		  ,	 //B: 검 + 방패. sword + shield.
	ShieldAxe         ,	 //B: 도끼 + 방패. axe + shield.
	ShieldKatar       ,	 //B: 비수 + 방패. katar + shield.
	GreatSword	      ,  //A: 대검. sword.
	GreatAxe	      ,	 //A: 대형 도끼. axe.
	GreatKatar	      ,	 //A: 대형 비수. katar.
	ALL				  ,
	
	MAX_            	,
}

public enum eMULTI_SELECT_MAXTYPE
{
	SELECT_SELL_MAX	= 0,
	LEVEL_UP_MAX	,
	
}

public enum eCharacterCode
{
	E_LUKE  = 1000100,
	E_NYEL  = 1000200,
	E_BANGO = 1000300,
	
	/// <summary>
	/// Set to 3, the number of characters, not one past a character code.
	/// </summary>
	MAX_    = 3,
}

// N (No Grade), E, D, C, B,
public enum eItemClass
{
	N	= -1,
	E	,
	D	,
	C	,
	B	,
	A	,
	S	,
}



/// <summary>
/// Unlike eItemClass, where D is 1, grades here start with D at 0.
/// </summary>
public enum eMonsterGrade
{
	EGRADE_D,
	EGRADE_C,
	EGRADE_B,
	EGRADE_A,
	EGRADE_S,
	MAX_EGRADE
}

public enum eDragonType
{
	eRedDragon,
	eBlueDragon,
	eGoldDragon,
	eDesertDragon,
	eNon
}

public enum eBuffType
{
	None = 0,
	IncreaseHP_Absolute,		// 일정 체력 증가.
	HPRejen,		// 체력 자동 회복.
	IncreaseCryticalRate, 		// 치명타 확률 증가.
	Resurrection,		// 부활.
	AutoGetGold,			// 골드 자동 획득.
	IncreaseAllStat,		// 모든 스탯 증가.
	Morphosis,		// 변신 효과.
	IncreasRageTake,		// 홍염 획득량 증가.
	IncreasMorphosisTime,  // 변신 효과 증가.
	IncreasAttack,		// 공격력 일정 퍼센트 증가.
	IncreasDefence,  // 방어력 일정 퍼센트 증가.
	IncreasTakeGold,		// 획득 골드 일정 퍼센트 증가.
	IncreasAttackSpeed,		// 공속 증가.
	IncreasMoveSpeed,		// 이속 증가.
	SteelHP,		// 체력 강탈 일정 퍼센트 추가.
	IncreasTakeExp,		// 경험치 획득량 증가.
	AutoSkill,		// 특정 스킬 자동 사용.
	IncreaseHP_Persent,  // 일정 체력% 증가.
	
	MAX_,
}

public enum eBossRaidDifficulty
{
	eLower    = 1,
	eMidium     ,
	eSyperior   ,
	
	/// <summary>
	/// From here on the number in each name equals its value, since eLower is 1.
	/// </summary>
	Difficulty_4,
	Difficulty_5,
	Difficulty_6,
	Difficulty_7,
	Difficulty_8,
	Difficulty_9,
	Difficulty_10,
}

// 서버에서 사용하는 Item 타입.
public enum SERVER_INFO_DATA_TYPE
{
	_CHARACTER		 = 0,
	_WEAPON			 ,		
	_HELMET			 , 		
	_ARMOR			 , 		
	_GLOVE			 ,	
	_BOOTS			 ,	
	_NECKLACE		 ,   
	_CAPE			 , 		    
	_RING			 , 	
	_BELT			 ,	
	
	_MAX			 ,  
}

public enum SERVER_INFO_VALUE_TYPE
{
	_CODE            = 0,
	_LEVEL           ,
	_LEVEL_MAX       , 
	_CLASS           ,
	
	_MAX             ,
	
}

/// <summary>
/// Same order as SERVER_INFO_DATA_TYPE without _CHARACTER, so each value is one lower, e.g. _RING 8
/// and RING 7.
/// </summary>
public enum SERVER_OPTION_ITEM_TYPE
{
	WEAPON           = 0,
	HELMET           ,
	ARMOR            ,
	GLOVE            ,
	BOOTS            ,
	NECKLACE         ,
	CAPE             ,
	RING             ,
	BELT             ,
	
	MAX              ,
}

public enum eAttachPointType
{
	Low			,
	Middle		,
	High		,
	Mesh		,
	Size		,
}

public enum e_VISIT_MODE
{
	e_VISIT_NONE = 0,
	e_VISIT_FRIEND,
	e_VISIT_ADVENTURE,
	e_VISIT_BOSSRAID,
	e_VISIT_BATTLE_PVP,
	e_VISIT_BATTLE_GUILD,
	e_VISIT_MULTIPLAYRAID,
	e_VISIT_MAX
}

public enum eBattleGameTarget
{
	Player,
	Enemy,
	Friend,
}

/// <summary>
/// Hundreds digit groups the codes: 1xx weapons, 2xx armour, 300 accessory, 4xx cape and wing, 500
/// belt. Helmet 200 sits below Body 201.
/// </summary>
public enum eRandomOptionCheckItemType
{
	NONE = 0,
	DualSword = 100,
	DualAxe = 101,
	ShieldSword = 102,
	ShieldAxe = 103,
	GreatSword = 104,
	GreatAxe = 105,
	DualKatar = 108,
	Body = 201,
	Helmet = 200,
	Gloves = 202,
	Shoes = 203,
	Accessory = 300,
	Cape = 400,
	Wing = 401,
	Belt = 500,
	
}

public enum e_InvenState
{
	e_WEAPON_INVEN,
	e_ARMOR_INVEN,
	e_ACCESSORY_INVEN,
	e_PET_INVEN,
	e_SMITHY,
	e_PET_NEST,
	e_CAPE_INVEN,
	e_Belt_INVEN,
	
	_MAX,		// 갯수 파악용도.
}

public enum choiceRaven
{
	nonRaven = 0,
	angel,
	demon,
}

public enum eCONTENTS_OFF
{
	CONTENTS_OFF_NONE,					// 없음.
	CONTENTS_OFF_ADVENTURE,				// 모험모드
	CONTENTS_OFF_STORY,					// 스토리
	CONTENTS_OFF_WEEKLYDUNGEON,			// 주간 던전
	CONTENTS_OFF_EVENTDUNGEON,			// 이벤트 던전
	CONTENTS_OFF_DAILYBOOST,			// 일일 부스트
	CONTENTS_OFF_EVENTADVENTURE,			// 이벤트 시작 던전
	CONTENTS_OFF_MAX,					// 최대개수
}
