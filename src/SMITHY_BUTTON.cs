/*
 * Smithy buttons are single-bit flags (1, 2, 4, 8). Each show mode is a sum of them, naming which
 * buttons appear together.
 */
using UnityEngine;

// 스미스리 활성화 상태에 대해 정리.
public enum SMITHY_BUTTON
{
	SMITHY_BUTTON_NONE							= 0,
	SMITHY_BUTTON_TRANSCENDENCE					= 1,
	// 강화
	SMITHY_BUTTON_UPGRADE						= 2,  // 10
	// 정련
	SMITHY_BUTTON_MIX							= 4,  // 100
	// 레벨업
	SMITHY_BUTTON_LEBEL_UP						= 8,  // 1000
	
}

public enum SMITHY_SHOW_MODE
{
	SMITHY_SHOW_NONE							= 0,
	SMITHY_SHOW_TRANSCENDENCE					= 1,
	/// <summary>
	/// 6 is UPGRADE (2) plus MIX (4). 14 adds LEBEL_UP (8), and 15 sets all four bits.
	/// </summary>
	SMITHY_SHOW_MIX_UPGRIDE						= 6, // 110
	SMITHY_SHOW_LEVELUP							= 8, // 1000
	SMITHY_SHOW_MIX_UPGRIDE_TRANSCENDENCE		= 7, // 111
	SMITHY_SHOW_LEVELUP_UPGRADE					= 10, // 1010
	SMITHY_SHOW_LEVELUP_MIX_UPGRIDE				= 14,// 1110
	SMITHY_SHOW_ALL								= 15,
}
