/*
 * Each item subtype is its group mask plus a small index; for example, Head is 262144 + 1.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;

[Serializable]
public enum ItemSecondaryType
{
	_None			= 0,

	/// <summary>
	/// ANDing a member with this mask keeps only its group: 131075 &amp; 268369920 gives 131072,
	/// which is _WeaponTypeMask.
	/// </summary>
	_TypeMaskFlag	= 268369920,
	_WeaponTypeMask = 131072,		//	무기 타입흐름
		WeaponDefault = 131073,
		OneHandShield = 131074,		//	한손 방패
		OneHandSword = 131075,		//	한손검
		TwoHandSpear = 131076,
		TwoHandSword = 131077,		//	양손검
		
	_EquipTypeMask = 262144,		//	방어구 타입흐름
		Head		= 262145,
		Necklace	= 262146,
		Shoulders	= 262147,
		Torso		= 262148,
		Belt		= 262149,
		Hands		= 262150,
		Ring		= 262151,
		Legs		= 262152,
		Feet		= 262153,
		Shield		= 262154,
}
