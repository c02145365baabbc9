/*
 * Item stat slots run from 0 to 12. MAX is 13, and None lands at 14, past MAX.
 */
using System;

public enum ItemStatus
{
	Attack = 0,
	Defance,
	Attribute,
	MaxHP,
	HpRegen,
	Critical,
	HpSteal,
	ATKSpeed,
	MoveSpeed,
	CoolTimeDecrese,	// 쿨타임 감소
	RandomOption_01,
	RandomOption_02,
	RandomOption_03,
	MAX,
	None
}
