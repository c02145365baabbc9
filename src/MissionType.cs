using UnityEngine;

/// <summary>
/// eQUEST is pinned to 0; the mission kinds follow as 1, 2 and 3.
/// </summary>
public enum MissionType
{
	eQUEST					= 0,// 퀘스트
	eDailyMission,				// 일일 미션.
	eWeeklyMission,				// 주간 미션.
	eRepeatMission,				// 반복 미션.
}
