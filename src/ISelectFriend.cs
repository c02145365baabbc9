/*
 * Contract for a friend picker: Show takes the callback that receives the chosen HelperInfo list,
 * while the unselect delegate receives only an index.
 */
using UnityEngine;
using System.Collections.Generic;

public delegate void SelectFriendInfoDelegate(List<HelperInfo> helpers);
public delegate void UnSelectFriendInfoDelegate(int index);

public interface ISelectFriend
{
	void 	Init();
	void 	Release();
	void 	Show(SelectFriendInfoDelegate selCallback);
	void 	Hide();
	void 	SetData (UIListItem item, int index);
	void 	Click(Transform obj);
}
