// Types the interfaces of the first commit name (OnRegistCallback, OnVerifyCallback, ISelectFriend,
// ICustomDraggablePanel). Nothing reads their members yet.
public class Regist { }
public class Result { }
public class HelperInfo { }
public class UIListItem { }
