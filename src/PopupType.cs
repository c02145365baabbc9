public enum PopupType
{
	eSendFriendShip	= 0,// 우정포인트 보내기
	eFriendInvite,		// 우정포인트 요청
	eFriendAccept,		// 우정포인트 수락
	eFriendRequest,		// 우정포인트 요청 갯수
	eFriendVisit,		// 우정포인트 요청 갯수
	eClose,				// 팝업 닫기.
	eDelete,
	/// <summary>
	/// enull is 7, after eClose 5 and eDelete 6.
	/// </summary>
	enull,
}
