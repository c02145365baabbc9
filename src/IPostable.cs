/**
 * IPostable.cs
 * http post 연산자.
 * 
 * @date	2011. 8. 22
*/

public interface IPostable
{
	/// <summary>
	/// Both properties have setters on the interface, so implementers must accept outside changes.
	/// </summary>
	string url { get; set; }
	bool processing { get; set; }
	
	void	Process();
}
