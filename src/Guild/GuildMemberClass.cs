/*
 * Guild ranks ordered by value: MEMBER 0, VICE_CHAIRMAN 1, CHAIRMAN 2.
 */
using ClientNet;

namespace Guild
{
	public enum GuildMemberClass
	{
		MEMBER,
		VICE_CHAIRMAN,
		CHAIRMAN
	}
}
