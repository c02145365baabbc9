using UnityEngine;

/// <summary>
/// Each direction names where the element leaves to, not where it comes from.
/// </summary>
public enum TweenDirection
{
	DIRECTION_RIGHT,		// 오른쪽으로 사라짐
	DIRECTION_LEFT,			// 왼쪽으로 사라짐
	DIRECTION_UP,			// 위쪽으로 사라짐
	DIRECTION_DOWN,			// 아래쪽으로 사라짐
}
