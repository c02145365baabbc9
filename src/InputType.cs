/*
 * None is -1, so Attack starts at 0 and Size, which is 12, counts the buttons.
 */
using UnityEngine;

public static class InputType{
	
	public enum eActionButtonType{
		None		= -1,
		Attack		= 0,
		Roll,
		Skill_1,
		Skill_2,
		Skill_3,
		Skill_4,
		HealthPotion,
		Passive,
		AutoPlay,
		ChangeCamera,
		NotifyAttack,		
		NotifyWarning,
			
		Size,
	}
}
