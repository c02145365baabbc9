public enum ItemType
{
	eCharacter,
	eWeapon,
	eArmor,					// Item의 방어구 종류
	eAccessory,				// Item의 악세서리 종류
	ePet,					// Item의 펫  종류이나 인벤토리에서 제외 하기로 했음.
	eRoulette,
	eShopItem,				// 상점에서 팔리는 아이템.
	eBuff,					// 버프아이템
	eGold,
	eCrystal,
	eWpnHeavenStone,
	eArmHeavenStone,
	eAccHeavenStone,
	ePortal,
	ePotion,
	eBody,
	eHelmet,
	eGloves,
	eShoes,
	eSpStamina,				// sp 정량 회복.
	eBpStamina,				// bp 정량 회복.
	eGuildBattleTicket,		// 길드 배틀 티켓.
	eNormalBattleTicket,	// 일반 배틀 티켓.
	eFriendShip,			// 우정 포인트
	ePostItem,				// 선물로 받은 아이템
	eRandomBox,
	eCape,
	eCube,
	eCraftItem,
	eNecklace,
	eRing,
	eBelt,
	/// <summary>
	/// eNone is 32, just below MAX_ 33, so a range 0..MAX_ includes eNone.
	/// </summary>
	eNone,
	MAX_
}
