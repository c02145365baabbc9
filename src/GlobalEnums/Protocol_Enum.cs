/*
 * Game-wide enums for raids, accounts, item labels, attendance and TCP server kinds. Several start
 * at 1, so their default value 0 has no name.
 */
namespace GlobalEnums
{
	public enum eBossRaidKind
	{
		eAct = 1,
		eMaster,
		eSpecial,
		aAlways
	}

	public enum eUserAccountConnectionInfo
	{
		eGuest = 1,
		eFacebookConnection,
		eSomethingConnection
	}

	public enum eShowItmeLabelType
	{
		eItemName,
		eItemCount,
		eItemeNameAndCount,
		eNon
	}

	public enum eEventAttendanceType
	{
		eDefault = 1,
		eLast
	}

	public enum eEventAttendanceState
	{
		eComplete,
		eEnable,
		eDisable,
		eNone
	}

	/// <summary>
	/// eNon is listed last but equals 0, so it is the default value.
	/// </summary>
	public enum eBossRaidType
	{
		eDragon = 1,
		eGiantWorm,
		eFrozenSurveillant,
		eNon = 0
	}

	public enum TCP_SERVER_TYPE
	{
		TCP_NONE,
		TCP_CHAT_SERVER,
		TCP_MULTIPLAY_RAID
	}
}
