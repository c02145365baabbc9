/*
 * Defines the data shapes and numeric codes for a multiplayer raid link. The fixed-layout structs
 * mirror binary records exchanged over the network, Protocol holds message ids and result codes,
 * and two enums track packet kind and connection progress. The Pack=1 structs are laid out byte
 * for byte with no padding, so their field order and types must stay aligned with the other side's
 * binary format. Message ids are ushort while result codes are int or short, so each must be read
 * at its own width. IMultiplayPacket is the one hook through which a packet object runs its own
 * handling.
 */
using System.Runtime.InteropServices;

namespace ClientNet
{
	/// <summary>
	/// Has no StructLayout attribute, so it uses the default sequential layout instead of Pack=1.
	/// With two ints it is 8 bytes either way.
	/// </summary>
	public struct MemberRankInfo
	{
		public int connectId;
		public int damPercent;
	}

	/// <summary>
	/// Eight bytes when marshalled: two packed ints holding a damage total and a count.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct BossPartsDamage
	{
		public int sumDamage;
		public int sumDamageCount;
	}

	/// <summary>
	/// Marshals to 352 bytes: connectID 4, nickname 32, seven ints 28, then nine 32-byte
	/// MemberEquip records 288. Changing any field type, the string length or the array count
	/// shifts every later offset.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode, Pack=1)]
	public struct MemberInfo
	{
		public int connectID;

		/// <summary>
		/// ByValTStr with the Unicode charset reserves 16 UTF-16 characters (32 bytes) inline. The
		/// marshaller keeps one slot for the terminating null, so at most 15 characters survive.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=16)]
		public string nickname;

		public int agentNumber;
		public int sessionID;
		public int mainCharCode;
		public int mainCharLv;
		public int mainCharCostumeCode;
		public int readyState;
		public int UsePotion;

		/// <summary>
		/// The marshalled form always has nine fixed slots, so the managed array must match that
		/// length.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=9)]
		public MemberEquip[] equip;
	}

	/// <summary>
	/// 32 bytes packed: itemCode and level take 8, five short option type/value pairs take 20, and
	/// onlyCharIdx takes 4. Option values outside -32768 to 32767 cannot be held.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct MemberEquip
	{
		public int itemCode;
		public int level;
		public short optionType1;
		public short optionValue1;
		public short optionType2;
		public short optionValue2;
		public short optionType3;
		public short optionValue3;
		public short optionType4;
		public short optionValue4;
		public short optionType5;
		public short optionValue5;
		public int onlyCharIdx;
	}

	/// <summary>
	/// 60 bytes packed: giveISN 8, seven ints 28, five option pairs 20, postGiveItem 4. Without
	/// Pack=1 the long would round the size up to 64.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct ClearRewardItemInfo
	{
		public long giveISN;
		public int itemCode;
		public int itemCnt;
		public int onlyCharIdx;
		public int level;
		public int maxLv;
		public int exp;
		public int enchanceLv;
		public short optionType1;
		public short optionValue1;
		public short optionType2;
		public short optionValue2;
		public short optionType3;
		public short optionValue3;
		public short optionType4;
		public short optionValue4;
		public short optionType5;
		public short optionValue5;
		public int postGiveItem;
	}

	/// <summary>
	/// Size is 3, the count of the kinds before it, so it can bound arrays or loops indexed by
	/// packet type.
	/// </summary>
	public enum eMultiPlayPacketType
	{
		None,
		State,
		Data,
		Size
	}

	/// <summary>
	/// After None (0), each operation has a Proc, Success and Failure triple in that order, so
	/// Success is Proc + 1 and Failure is Proc + 2. For example, JoinProc is 10, JoinSuccess 11 and
	/// JoinFailure 12. Inserting a member shifts every later value.
	/// </summary>
	public enum MultiPlayNetworkState
	{
		None,
		ConnectProc,
		ConnectSuccess,
		ConnectFailure,
		ServerLoginProc,
		ServerLoginSuccess,
		ServerLoginFailure,
		LoginProc,
		LoginSuccess,
		LoginFailure,
		JoinProc,
		JoinSuccess,
		JoinFailure,
		CreateRoomProc,
		CreateRoomSuccess,
		CreateRoomFailure,
		BossRaidListProc,
		BossRaidListSuccess,
		BossRaidListFailure,
		ReadyProc,
		ReadySuccess,
		ReadyFailure,
		KickProc,
		KickSuccess,
		KickFailure,
		RoomLeaveProc,
		RoomLeaveSuccess,
		RoomLeaveFailure,
		RaidStartProc,
		RaidStartSuccess,
		RaidStartFailure,
		AutoMatchingProc,
		AutoMatchingSuccess,
		AutoMacthingFailure,
		AutoMatchingCancelProc,
		AutoMatchingCancelSuccess,
		AutoMatchingCancelFailure,
		RaidGiveUpProc,
		RaidGiveUpSuccess,
		RaidGiveUpFailure,
		RaidReviveProc,
		RaidReviveSuccess,
		RaidReviveFailure,
		GameStartProc,
		GameStartSuccess,
		GameStartFailure,
		UserToBossDamageProc,
		UserToBossDamageSuccess,
		UserToBossDamageFailure,
		ReadyCancelProc,
		ReadyCancelSuccess,
		ReadyCancelFailure,
		BossToUserDamageProc,
		BossToUserDamageSuccess,
		BossToUserDamageFailure,
		PotionIncreaseHpProc,
		PotionIncreaseHpSuccess,
		PotionIncreaseHpFailure,
		AutoIncreaseHpProc,
		AutoIncreaseHpSuccess,
		AutoIncreaseHpFailure,
		DrainIncreaseHpProc,
		DrainIncreaseHpSuccess,
		DrainIncreaseHpFailure,
		/// <summary>
		/// Size is 64, because the 21 triples take the values 1 through 63.
		/// </summary>
		Size
	}

	/// <summary>
	/// Message ids come in blocks per operation, using the REQ, ACK, ERR and NTF prefixes. The
	/// listing order is not numeric: 3043 to 3050 appear before 3013. Some blocks are split, such
	/// as the room join request 3030, its error 3032 and the member info notice 3042.
	/// </summary>
	public static class Protocol
	{
		public const ushort REQ_CtoA_RAID_SERVER_LOGIN = 3010;
		public const ushort ACK_AtoC_RAID_SERVER_LOGIN = 3011;
		public const ushort ERR_AtoC_RAID_SERVER_LOGIN = 3012;
		public const ushort REQ_CtoA_RAIDBOSS_LIST = 3043;
		public const ushort ACK_AtoC_RAIDBOSS_LIST = 3044;
		public const ushort ERR_AtoC_RAIDBOSS_LIST = 3045;
		public const ushort REQ_CtoA_LOADING_COMPLETE = 3047;
		public const ushort ERR_AtoC_LOADING_COMPLETE = 3048;
		public const ushort NTF_AtoC_LOADING_COMPLETE = 3049;
		public const ushort NTF_AtoC_LOADING_COMPLETE_ALL = 3050;
		public const ushort REQ_CtoA_CREATE_RAID_ROOM = 3013;
		public const ushort ACK_AtoC_CREATE_RAID_ROOM = 3014;
		public const ushort ERR_AtoC_CREATE_RAID_ROOM = 3015;
		public const ushort NTF_AtoC_CREATE_ROOM_INFO = 3016;
		public const ushort REQ_CtoA_CREATE_ROOM_JOIN = 3030;
		public const ushort NTF_AtoC_CREATE_ROOM_JOIN_MEMBER_INFO = 3042;
		public const ushort ERR_AtoC_CREATE_ROOM_JOIN = 3032;
		public const ushort REQ_CtoA_CREATE_ROOM_READY = 3020;
		public const ushort NTF_AtoC_CREATE_ROOM_READY = 3021;
		public const ushort ERR_AtoC_CREATE_ROOM_READY = 3022;
		public const ushort REQ_CtoA_CREATE_ROOM_READY_CANCEL = 3070;
		public const ushort NTF_AtoC_CREATE_ROOM_READY_CANCEL = 3071;
		public const ushort ERR_AtoC_CREATE_ROOM_READY_CANCEL = 3072;
		public const ushort REQ_CtoA_CREATE_ROOM_KICK = 3036;
		public const ushort NTF_AtoC_CREATE_ROOM_KICK = 3037;
		public const ushort ERR_AtoC_CREATE_ROOM_KICK = 3038;
		public const ushort REQ_CtoA_CREATE_ROOM_LEAVE_USER = 3039;
		public const ushort NTF_AtoC_CREATE_ROOM_LEAVE_USER = 3040;
		public const ushort ERR_AtoC_CREATE_ROOM_LEAVE_USER = 3041;
		public const ushort REQ_CtoA_CREATE_ROOM_START = 3023;
		public const ushort ERR_AtoC_CREATE_ROOM_START = 3024;
		public const ushort NTF_AtoC_RAID_ROOM_START = 3025;
		public const ushort NTF_AtoC_GAME_ROOM_LEAVE_USER = 3026;
		public const ushort REQ_CtoA_AUTO_MATCHING_START = 3027;
		public const ushort ACK_AtoC_AUTO_MATCHING_START = 3028;
		public const ushort ERR_AtoC_AUTO_MATCHING_START = 3029;
		public const ushort REQ_CtoA_AUTO_MATCHING_CANCEL = 3033;
		public const ushort ACK_AtoC_AUTO_MATCHING_CANCEL = 3034;
		public const ushort ERR_AtoC_AUTO_MATCHING_CANCEL = 3035;
		public const ushort NTF_CtoA_CREATE_ROOM_LEAVE_MASTER = 3074;
		public const ushort _NTF_AtoC_RAID_CLEAR_INFO = 3062;
		public const ushort REQ_CtoA_RAID_GIVE_UP = 3063;
		public const ushort NTF_AtoC_RAID_GIVE_UP = 3064;
		public const ushort ERR_AtoC_RAID_GIVE_UP = 3065;
		public const ushort NTF_AtoC_RAID_FAILD = 3066;
		public const ushort REQ_CtoA_USER_TO_BOSS_DAMAGE = 3051;
		public const ushort ERR_AtoC_USER_TO_BOSS_DAMAGE = 3052;
		public const ushort NTF_AtoC_USER_TO_BOSS_DAMAGE = 3053;
		public const ushort NTF_AtoC_BOSS_PAGE_CHANGE = 3054;
		public const ushort NTF_AtoC_BOSS_SKILL_INVOKE_READY = 3055;
		public const ushort REQ_CtoA_BOSS_SKILL_INVOKE = 3056;
		public const ushort ERR_AtoC_BOSS_SKILL_INVOKE = 3057;
		public const ushort NTF_AtoC_BOSS_SKILL_INVOKE = 3058;
		public const ushort REQ_CtoA_BOSS_TO_USER_DAMAGE = 3059;
		public const ushort NTF_AtoC_BOSS_TO_USER_DAMAGE = 3060;
		public const ushort ERR_AtoC_BOSS_TO_USER_DAMAGE = 3061;
		public const ushort NTF_AtoC_BUST_SKILL_CANCEL_FAILD = 3067;
		public const ushort NTF_AtoC_BUST_SKILL_CANCEL_SUCCESS = 3068;
		public const ushort NTF_AtoC_AUTO_MATCHING_CANCEL_CHANGE_LIST = 3069;
		public const ushort NTF_AtoC_BATTLE_ROOM_ALL_DEAD = 3073;
		public const ushort NTF_AtoC_TARGET_CHANGE = 3084;
		public const ushort NTF_CtoA_USE_POTION = 3085;
		public const ushort REQ_CtoA_RAID_REVIVE = 3086;
		public const ushort NTF_AtoC_RAID_REVIVE = 3087;
		public const ushort ERR_AtoC_RAID_REVIVE = 3088;
		public const ushort NTF_AtoC_BATTLE_ROOM_MASTER_CHANGE = 3091;
		public const ushort REQ_CtoA_AUTO_INCREASE_HP = 3078;
		public const ushort NTF_AtoC_AUTO_INCREASE_HP = 3079;
		public const ushort ERR_AtoC_AUTO_INCREASE_HP = 3080;
		/// <summary>
		/// This pair carries the AtoC tag on the request and CtoA on the acknowledgement, the
		/// reverse of the other REQ/ACK pairs.
		/// </summary>
		public const ushort REQ_AtoC_ALIVE_CHECK = 3089;
		public const ushort ACK_CtoA_ALIVE_CHECK = 3090;
		public const ushort REQ_CtoA_PING_CHECK = 3092;
		public const ushort ACK_CtoA_PING_CHECK = 3093;
		/// <summary>
		/// The CtoC ids form their own range starting at 6000, apart from the 3000-series ids
		/// above.
		/// </summary>
		public const ushort NTF_CtoC_PLAYER_MOVE = 6000;
		public const ushort NTF_CtoC_PLAYER_ACTION = 6001;
		public const ushort NTF_CtoC_PLAYER_DAMAGED = 6002;
		public const ushort NTF_CtoC_BOSS_MOVE = 6004;
		public const ushort NTF_CtoC_BOSS_ACTION = 6005;
		public const ushort NTF_CtoC_BROAD_MSG = 6008;
		public const ushort NTF_CtoC_BROAD_PING = 6009;
		/// <summary>
		/// These negative int results range from -1001100 to -2300107 and need 32 bits, unlike the
		/// short codes further down.
		/// </summary>
		public const int ERR_SP_GAME_REVIVE_REALRAID_NO_CASH = -1001302;
		public const int ERR_SP_GAME_REVIVE_REALRAID_EXEC_SP = -1001303;
		public const int ERR_SP_GAME_REVIVE_REALRAID_OVER_REVIVE_COUNT = -1001301;
		public const int ERR_SP_GAME_REVIVE_REALRAID_NOT_FOUND_DATA = -1001300;
		public const int ERR_SP_END_REAL_RAID_ERROR = -2023300;
		public const int ERR_SP_END_REAL_RAID_OVER_USE_POTIN = -2023301;
		public const int ERR_SP_END_REAL_NOT_FOUND_USER = -2023302;
		public const int ERR_SP_END_REAL_NOT_FOUND_ITEM = -2023303;
		public const int ERR_SP_GET_USER_LIFE_NOT_FOUND_USER = -1001100;
		public const int ERR_SUPPORT_SERVICE_REAL_RAID_CLEAR_INVALID_USER_COUNT = -2300100;
		public const int ERR_SUPPORT_SERVICE_REAL_RAID_CLEAR_DUPLICATED_USER = -2300101;
		public const int ERR_SUPPORT_SERVICE_REAL_RAID_CLEAR_INVALID_USER_REWARD_COUNT = -2300102;
		public const int ERR_SUPPORT_SERVICE_REAL_RAID_CLEAR_REAL_RAID_RESOURCE_NOT_FOUND = -2300103;
		public const int ERR_SUPPORT_SERVICE_REAL_RAID_CLEAR_ITEM_BASE_NOT_FOUND = -2300104;
		public const int ERR_SUPPORT_SERVICE_REAL_RAID_CLEAR_GACHA_REWARD_NOT_FOUND = -2300105;
		public const int ERR_SUPPORT_SERVICE_REAL_RAID_CLEAR_ITEM_OPTION_NOT_FOUND = -2300106;
		public const int ERR_SUPPORT_SERVICE_REAL_RAID_CLEAR_NOT_SCORE = -2300107;
		public const int ERR_SUPPORT_CHECK_API_KEY_INVALID = -2300000;
		/// <summary>
		/// These short results lie between -1006 and -1088, so they fit a 16-bit field.
		/// </summary>
		public const short ERR_RAID_REVIVE_MAX_COUNT_OVER = -1075;
		public const short ERR_RAID_REVIVE_NOT_ENOUGH = -1076;
		public const short ERR_LOGIN_REAL_TIME_RAID_AGENTSERVER_FULL = -1083;
		public const short ERR_LOGIN_REAL_TIME_RAID_BREAK_TIME = -1084;
		public const short ERR_CREATE_ROOM_JION_ALREADY_JOIN = -1006;
		public const short ERR_CREATE_ROOM_JION_FULL = -1007;
		public const short ERR_CREATE_ROOM_JION_NONE_ROOM_INFO = -1008;
		public const short ERR_CREATE_RAID_ROOM_BREAK_TIME = -1085;
		public const short ERR_AUTO_MATCHING_START_ALREADY_JOIN = -1011;
		public const short ERR_AUTO_MATCHING_START_NONE_RAID_INFO = -1012;
		public const short ERR_AUTO_MATCHING_START_NONE_RAID_LIST = -1013;
		public const short ERR_AUTO_MATCHING_START_NOT_MATCH_USERINFO = -1020;
		public const short ERR_AUTO_MATCHING_START_BREAK_TIME = -1086;
		public const short ERR_CREATE_ROOM_READY_BREAK_TIME = -1087;
		public const short ERR_CREATE_ROOM_START_BREAK_TIME = -1088;
	}

	/// <summary>
	/// 20 bytes packed: five 4-byte fields. LimitTime is unsigned, so it cannot hold a negative
	/// value.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct RAID_BOSS_INFO
	{
		public int bossCode;
		public int bossGrade;
		public uint LimitTime;
		public int baseReviveCash;
		public int reviveMaxCount;
	}

	/// <summary>
	/// ProcPacket takes no parameters, so each implementation must already hold whatever data it
	/// acts on.
	/// </summary>
	public interface IMultiplayPacket
	{
		void ProcPacket();
	}
}
