using UnityEngine;

/// <summary>
/// None is 0, so an unset field of this type reads as not owned.
/// </summary>
public enum PossessType
{
	None,				// 없다
	Have,				// 소유
	Selected,			// 선택되다
}
