using System.Xml.Serialization;
using System.Xml.Schema;

public enum ItemPrimaryType
{
	Weapon	= 0,		//	무기
	WeaponMelee,		//	근접무기
	Equip,				//	소비형 무장
	NudeEquip,			//	무장
	Accessory,			//	악세서리
	/// <summary>
	/// MAX_ is 5, the number of primary types declared before it.
	/// </summary>
	MAX_,
}
