/*
 * Two guild war match formats. _5vs5_1 is 0, the default value.
 */
namespace GuildWar
{
	public enum InGameType_GuildWar
	{
		_5vs5_1,
		_9vs9_3
	}
}
