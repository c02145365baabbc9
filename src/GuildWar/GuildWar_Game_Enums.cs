/*
 * Enums for guild war buffs, skills and player states. SkillState and eSkill start at -1, so READY
 * and Attack_Up are 0. The _MAX members equal the count of real members.
 */
namespace GuildWar
{
	public enum GBuffType
	{
		_ATTACK,
		_DEFENSE,
		_HEALTH,
		_REWARD_2TIME,
		_MAX
	}

	public enum SkillState
	{
		NONE = -1,
		READY,
		USING,
		USED
	}

	public enum PlayerState_GuildWar
	{
		_NONE,
		_WAIT,
		_FIGHT,
		_WIN,
		_LOSE,
		_DRAW
	}

	public enum UserType_GuildWar
	{
		_USER_GUILD,
		_OPPONENT_GUILD
	}

	public enum eSkill
	{
		None = -1,
		Attack_Up,
		Defense_Up,
		Critical_Up,
		Anti_Strike,
		_MAX
	}
}
