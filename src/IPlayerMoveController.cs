/*
 * Contract for locking movement: LockMovement and UnLockMovement set the state that IsLockMovement
 * reports.
 */
using UnityEngine;

public interface IPlayerMoveController  {
	
	bool IsLockMovement();
	
	void LockMovement();
	
	void UnLockMovement();
	
	
}
