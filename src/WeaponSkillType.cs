public enum WeaponSkillType
{
	SideWinder,						// 양손검. 사이드윈더.
	PhotonCrome,					// 대검. 광뢰참.
	RisingSun,						// 양손도끼. 승룡권.
	Eternity,						// 대형도끼. 영원의 파멸.
	HammerOfDragon,					// 방패검. 용쇄참.
	RageOfGod,						// 대형방패. 신분각.
	DeathBreath,					// 단검. 염파탄.
	JudgmentDay,					// 대형장검. 심판의 불꽃.
	
	RavenSword,						// 멸화연환격.
	MAX_,
	/// <summary>
	/// -1 lies below 0, so a 0..MAX_ range, MAX_ being 9, leaves it out.
	/// </summary>
	WeaponEquipFail					= -1,
}
