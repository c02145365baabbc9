/*
 * Word filter stub: IsForbiddenWord returns false for every input.
 */
using UnityEngine;

public class ForbiddenWordManger
{
	public ForbiddenWordManger()
	{

	}

	public bool IsForbiddenWord(string inWord)
	{
		return false;
		
	}
}
