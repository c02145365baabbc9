using UnityEngine;

public enum OptionType
{
	NONE,
	Attack,
	Defence,
	CriticalRate,
	AttackSpeed_Plus,
	HP,
	MoveSpeed_Plus,
	Bloodsucking,
	CriticalDamageRate,
	FireAttack,
	IceAttack,
	LightAttack,
	FireResistance,
	IceResistance,
	LightResistance,
	CoolTimeDecreases,
	ComboAttack,
	SkillAttack,
	CriticalRateResistance,
	TargetDefenceDecreases,
	AllResistance,
	DodgeRate,
	HitRate,
	IncreaseDamage_BossRaid,	// 레이드 모드에서만 적용되는 옵션. 이외의 컨텐츠에서는 제외 처리.
	DecreaseDamage_BossRaid,	// 레이드 모드에서만 적용되는 옵션. 이외의 컨텐츠에서는 제외 처리. 
	DecreaseDeBuffTime,
	CriticalDamageResistance,
	AttackSpeedAll,
	AttackAll,
	DecreaseDamage,
	AttackAllAttribute,
	PenetrateDefence,
	HpRegen,
	AttackSpeed_Sec,
	MoveSpeed_Sec,
	BossRaidFindRate,
	
	/// <summary>
	/// OptionType_Max is 36. OptionType_ext starts there, so adding a member here shifts every
	/// extended value.
	/// </summary>
	OptionType_Max
}

public enum OptionType_ext
{
	Attack_Min = (int)OptionType.OptionType_Max,		//	실제 입력하진 않고 사용 될때 출력하는 방식
	Attack_Max,
	Attack_Speed_InGame,
	Attack_Speed_OutGame,						//	실제 입력하진 않고 사용 될때 출력하는 방식
	Move_Speed_InGame,
	Rage,
	RageTake,									//	실제 입력하진 않고 사용 될때 출력하는 방식
	MaxSpPerLevel,
	MaxBpPerLevel,	
	LevelUpExpPoint,
	
	/// <summary>
	/// 46, that is 36 plus the ten extended options.
	/// </summary>
	OptionType_Ext_Max
}

public enum PRICE_TYPE
{
	PRICE_NONE		= 0,
	PRICE_GOLD		= 1,
	PRICE_CRYSTAL	= 2,
	/// <summary>
	/// Implicitly 3, one after PRICE_CRYSTAL.
	/// </summary>
	PRICE_FRIENDSHIP,
}
