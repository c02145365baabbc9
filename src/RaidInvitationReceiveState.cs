using UnityEngine;

/// <summary>
/// All is 0, the value an uninitialised field of this type holds.
/// </summary>
public enum RaidInvitationReceiveState
{
	All,		// 모두
	Friend,		// 친구
	Guild,		// 길드
	Refuse,		// 거부
}
