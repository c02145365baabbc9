/// <summary>
/// Values are implicit from e_MAIN 0, so inserting a screen renumbers every later member.
/// </summary>
public enum UIStats
{
	e_MAIN									= 0,				// 메인 화면 
	e_INVENTORY								,					// 장비 인벤
	e_ITEMSHOP								,					// 상점 
	e_RANKING								,					// 랭킹 
	e_BOSSRAIDMODE							,					// 보스 레이드 화면
	e_ARCADEMODE							,					// 아케이드 화면
	e_STAGEMAP								,					// 스테이지 화면.
	e_SMITHY								,					// 대장간 화면.
	e_SMITHYSELECT							,					// 대장간 장비 선택 화면.
	e_CRAFT									,					// 조합 화면
	e_CRAFTINVENTORY						,					// 조합 선택 화면.
	e_PET									,					// 펫 화면	
	e_KAKAOFRIEND							,					// 카카오 친구 화면
	e_TRAINING								,					// 수련장
	e_TEMPLE								,					// 여신의 신전
	/// <summary>
	/// These are 15 and 16, while QUESTSEASON numbers the same seasons 1 and 2, so the two enums
	/// don't convert by cast.
	/// </summary>
	e_QUESTSEASON1							,					// 시즌 1 퀘스트
	e_QUESTSEASON2							,					// 시즌 2 퀘스트
	e_QUESTSEASONLIST						,					// 시즌 퀘스트 리스트
	
	/// <summary>
	/// Going by their comments, values 18-20 record whether missions exist rather than naming a
	/// screen.
	/// </summary>
	e_MISSION								,					// 미션 없음 여부
	e_MISSION_PERIOD						,					// 일/주간 미션 있다.
	e_RAVEN_MISSION							,					// raven 미션 있다.
	
	e_READYPOPUP							,					// 레디 팝업 화면
	e_BOSSRAIDLIST							,					// 보스 레이드 리스트 화면
	e_BOSSREADYPOPUP						,					// 보스 레이드 레디 팝업 화면
	e_PLAYERVISIT							,					// 전우 탐색
	e_CHARACTER_INVEN						,					// 캐릭터 관리 화면
	e_WORLDMAP								,					// 세계지도
	e_UIGUILDSEARCH							,					// 길드 가입화면
	e_UIGUILDSETTING						,					// 길드 설정창
	e_UIGUILDWAR_SERACH						,					// 길드 살기 찾기
	e_UIGUILDWAR_READY						,					// 길드 살기 준비
	e_UIGUILDWAR_LOADING					,					// 길드 살기 로딩
	e_PVP_RANK								,					// pvp 랭킹 화면
	e_PVP_READY								,					// pvp 준비 화면
	e_PVP_LOADING							,					// pvp 로딩 화면
	e_Mail									,					// 메일 화면
	e_Chat									,					// 채팅 화면
	e_GOLD_TEMPLE						 	,
	e_DAILY_CHALLENGE						,					// 일일 챌린지. 
	e_DAILYADVENTURE						,					// 일일모험.
	
	e_ATTENDANCE							,					// 출석부.
	e_LASTWEEKREWARD						,					// 지난주 에픽 랭커 보상.
	e_VOICEPACK								,					// 보이스 팩.
	e_EQUIPMENTBOOK							,					// 장비도감
	
	e_GACHA									,					//가챠
	e_HOTTIMESCHEDULE						,					// 핫타임 스케줄
	
	e_EVENTDUNGEON_READY					,					// 이벤트 던전 준비
	e_EVENTDUNGEON							,					// 이벤트 던전
	
	e_RAIDMODE								,
	e_MULTIPLAYRAID_RANK					,					// 멀티플레이 레이드 랭크
	e_MULTIPLAYRAID_READY					,					// 멀티플레이 레이드 레디
	e_MULTIPLAYRAID_SELECT_DIFFICULTY		,					// 멀티플레이 레이드 난이도 선택
	e_MULTIPLAYRAID_PLAYER_VISIT			,					// 멀티플레이 레이드 전우 탐색
	
	e_EVENT_MISSION							,					// 이벤트 미션
	/// <summary>
	/// 54, one past the last screen.
	/// </summary>
	e_NULL									,
}
