#if !RELEASE_BUILD && !RAVEN_DEBUG_LOG
	#define RAVEN_DEBUG_LOG
#endif

using UnityEngine;
using HutongGames.PlayMaker;
using System;
using LitJson;

[ActionCategory("Raven Quest")]
public class DialogThreeLine : FsmStateAction
{
	/// <summary>
	/// 로컬 음성 자동 재생 저장 key
	/// </summary>
	public const string VOICEPACK_AUTOPLAY = "VOICEPACK_AUTOPLAY";

	public enum eButton
	{
		NextButton			= 0x00000001,
		FinishButton		= 0x00000002,
		AllButton			= NextButton | FinishButton,
	}

	#region Table
	private const int INFO_MESSAGE_ID = 1;
	#endregion

	public static DialogThreeLine Instance;

	[RequiredField]
	[UIHint(UIHint.FsmInt)]
	[Tooltip("1 = next, 2 = Finish, 3 = next, Finish Disable")]
    public DialogThreeLine.eButton button;

	public FsmInt ButtonID;

	public FsmEvent FinishEvent;

	public bool Skip;

	[ActionSection("")]
	public bool		infoOnly;
	public float	time;
	public bool		imgRight;


	private GameObject UIInGame;

	private UILabel   ulChat;
	private UILabel   ulChat1;
	private UILabel   ulChat2;

	private GameObject Quest;

	[Tooltip("1 = Top, 2 = Middle, 3 = Bottom Position")]
	private GameObject goNPCNameBG;
	private GameObject NextBtn;
	private GameObject FinishBtn;
	private GameObject AcceptBtn;
	private GameObject FadeBox;

	private FsmInt FirstChatIdx;			// 채팅 테이블 인덱스

	private string strChat;					// 채팅 내용

	private GameObject goPlayer;			// 플레이어 채팅 창
	private GameObject goNPC;				// NPC 창

	private ChatData[] chatdata;			// 채팅 정보 구조체

	private GameObject InGame;				// 스테이지 패널

	bool useVoice;
	GameObject ChatPanel;
	GameObject AutoPlayPanel;
	GameObject AutoPlayBtn;
	GameObject AutoPlayOn;
	GameObject AutoPlayOff;
	int isAutoPlay;

	static AudioSource voiceSource;

	float fTime;

	public override void OnEnter ()
	{
			_FindChatObj();
		
		InGame = GameObject.Find("Dialog(Clone)");
		
		ChatPanel.SetActive(true);
		// Table Data 로드
		chatdata = DataManager.Instance.DialogData;
		
		Instance = this;
		FirstChatIdx = 0;
		strChat = null;
		useVoice = false;
		
		// 출력시작할 채팅 인덱스 설정
		FirstChatIdx.Value = InGameData.CurrentQuestDialogCount;
		
		PrintChat();
		
		// 자동 재생 표출
		RefreshAutoPlay();
		
		if(Skip) Finish();
	}

	void _SetInfoMessage(int nCnt)
	{
	}


	public override void OnExit ()
	{
		if(AutoPlayBtn != null)
		{
			AutoPlayBtn.SetActive(false);
		}
		
		if(null != voiceSource)
		{
			voiceSource.Stop();
		}

		// 채팅 창에 붙여 놓은 어두운 장막을 비활성화 합니다.
		if(FadeBox != null)
		{
			FadeBox.SetActive(false);
		}
	}

	public override void OnUpdate()
	{
		if(infoOnly)
		{
			if(time != 0)
			{
				fTime += Time.deltaTime;
				if(fTime >= time)
				{
					Finish();
					infoOnly = false;
					return;
				}
			}
			// 대화 출력 상태
			if(Input.anyKeyDown)
			{
				Finish();
				infoOnly = false;
				return;
			}
		}

		// 자동 재생 상태
		if(null != voiceSource && useVoice && isAutoPlay == 1)
		{
			if( ! voiceSource.isPlaying || voiceSource.time >= voiceSource.clip.length)
			{
				Finish();
				return;
			}
		}

	}

	public void PrintChat()
	{
		int count = 0;
		
		FadeBox.SetActive(true);
		
		while(true)
		{
			

			switch(InGameData.CharItemInfo.Character.Code)
			{
			case (int)eCharacterCode.E_LUKE:	// 호걸
				strChat = chatdata[FirstChatIdx.Value].Chat_H;
				break;
			case (int)eCharacterCode.E_NYEL:	// 은초
				strChat = chatdata[FirstChatIdx.Value].Chat_E;
				break;
			case (int)eCharacterCode.E_BANGO:	// 바람
				strChat = chatdata[FirstChatIdx.Value].Chat_B;
				break;
			}
			
			if(chatdata[FirstChatIdx.Value].NPCID == INFO_MESSAGE_ID)
			{
				int nCount = 1;
				if(chatdata[FirstChatIdx.Value].Type.Contains("Message2"))
				{
					nCount = 2;
				}
				else if(chatdata[FirstChatIdx.Value].Type.Contains("Message3"))
				{
					nCount = 3;
				}
				
				// 정보 메시지 윈도우 출력
				_InfoMessageWindowActivate();
				_SetInfoMessage(nCount);
				
				return;
			}
			else
				_QuestWindowActivate();
			
			FirstChatIdx.Value++;

			if(count == 0)
			{
				ChatFunction(strChat);
				ChatFunction1(string.Empty);
				ChatFunction2(string.Empty);
				count++;
			}
			else if(count == 1)
			{
				ChatFunction1(strChat);
				ChatFunction2(string.Empty);
				count++;
			}
			else if(count == 2)
			{
				ChatFunction2(strChat);
				count++;
			}
			else 
			{
				// 이전 데이터 값으로 복구
				FirstChatIdx.Value--;
				
				// 캐릭터 이미지 세팅
				break;
			}

			if(FirstChatIdx.Value >= chatdata.Length || chatdata[FirstChatIdx.Value -1].ChatID != chatdata[FirstChatIdx.Value].ChatID)
			{
				break;
			}
			else
			{
				
				if((chatdata[FirstChatIdx.Value -1].NPCID != 0 && chatdata[FirstChatIdx.Value].NPCID != 0))
				{
					if(chatdata[FirstChatIdx.Value -1].NPCID == chatdata[FirstChatIdx.Value].NPCID)
					{
						continue;
					}
				}

				if((chatdata[FirstChatIdx.Value -1].PlayerID != 0 && chatdata[FirstChatIdx.Value].PlayerID != 0) && chatdata[FirstChatIdx.Value -1].PlayerID == chatdata[FirstChatIdx.Value].PlayerID)
				{
					continue;
				}

				break;
			}
		}
		
		_SetCharacterImgae(FirstChatIdx.Value -1);
		
		if (chatdata.Length > FirstChatIdx.Value + 1)
		{
			if(InGameData.CurrentQuestID != chatdata[FirstChatIdx.Value +1].ChatID)
			{
				InGameData.CurrentQuestID = chatdata[FirstChatIdx.Value +1].ChatID;
			}
			else
				InGameData.CurrentQuestID = chatdata[FirstChatIdx.Value].ChatID;
		}
		else
			InGameData.CurrentQuestID = chatdata[chatdata.Length - 1].ChatID;
		
		//voice
		string strVoice = chatdata[FirstChatIdx.Value - 1].ChatID.ToString();
		
		if(chatdata[FirstChatIdx.Value - 1].PlayerID != 0)
		{
			switch(InGameData.CharItemInfo.Character.Code)
			{
			case (int)eCharacterCode.E_LUKE:	// 호걸
				strVoice += "H";
				break;
			case (int)eCharacterCode.E_NYEL:	// 은초
				strVoice += "E";
				break;
			case (int)eCharacterCode.E_BANGO:	// 바람
				strVoice += "B";
				break;
			}
		}
		
		AudioClip clip = AssetBundleManager.Instance.GetStoryVoice(strVoice);

		if(null == clip)
		{
			Debug.Log("Voice Pack - Can't found a Voice : " + strVoice);
		}
		else
		{
			Debug.Log("Voice Pack - Play : " + clip.name);
			GameObject go = GameObject.Find("VoicePackAudioSource");
			if(null == go)
			{
				go = new GameObject("VoicePackAudioSource", typeof(AudioSource));
			}
			if(null != go)
			{
				voiceSource = go.GetComponent<AudioSource>();
			}

			if(null != voiceSource)
			{
				voiceSource.loop = false;
				voiceSource.clip = clip;

				if(OptionManager.Instance.IsEnableEffectSound)
				{
					voiceSource.Play();
					useVoice = true;
				}
			}
			else
			{
				time = 0.5f;
			}
		}

		if(null == voiceSource || PlayerPrefs.GetInt(DialogThreeLine.VOICEPACK_AUTOPLAY, 1) == 0)
		{
			if(chatdata[FirstChatIdx.Value - 1].ChatID == 10204037)
			{
				infoOnly = true;
				switch(InGameData.CharItemInfo.Character.Code)
				{
				case (int)eCharacterCode.E_LUKE:	// 호걸
					time = 1.8f;
					break;
				case (int)eCharacterCode.E_NYEL:	// 은초
					time = 2.2f;
					break;
				case (int)eCharacterCode.E_BANGO:	// 바람
					time = 1.9f;
					break;
				}
			}
			
			if(chatdata[FirstChatIdx.Value - 1].ChatID == 10080011)
			{
				infoOnly = true;
				switch(InGameData.CharItemInfo.Character.Code)
				{
				case (int)eCharacterCode.E_LUKE:	// 호걸
					time = 1.0f;
					break;
				case (int)eCharacterCode.E_NYEL:	// 은초
					time = 1.1f;
					break;
				case (int)eCharacterCode.E_BANGO:	// 바람
					time = 1.4f;
					break;
				}
			}
		}

		InGameData.CurrentQuestDialogCount = FirstChatIdx.Value;

		if(GlobalVar.isTutorialPlaying)
		{
			ChatPanel.layer = LayerMask.NameToLayer("Tutorial");
			AutoPlayPanel.layer = LayerMask.NameToLayer("Tutorial");
		}
		else
		{
			ChatPanel.layer = LayerMask.NameToLayer("InGameTalk");
			AutoPlayPanel.layer = LayerMask.NameToLayer("InGameTalk");
		}
		
		switch(chatdata[FirstChatIdx.Value - 1].ChatID)
		{
		case 1000001:
			FenretoLog.TutorialStep("OG0_dialog_1000001");
			break;
		case 1000002:
			FenretoLog.TutorialStep("OG0_dialog_1000002");
			break;
		case 1000003:
			FenretoLog.TutorialStep("OG0_dialog_1000003");
			break;
		case 1000004:
			FenretoLog.TutorialStep("OG0_dialog_1000004");
			break;
		case 1000005:
			FenretoLog.TutorialStep("OG0_dialog_1000005");
			break;
		case 1000006:
			FenretoLog.TutorialStep("OG0_dialog_1000006");
			break;
		case 1000007:
			FenretoLog.TutorialStep("OG0_dialog_1000007");
			break;
		case 1000008:
			FenretoLog.TutorialStep("OG0_dialog_1000008");
			break;
		case 1000009:
			FenretoLog.TutorialStep("OG0_dialog_1000009");
			break;
		case 1002001:
			FenretoLog.TutorialStep("OG1_dialog_1002001");
			break;
		case 1002002:
			FenretoLog.TutorialStep("OG1_dialog_1002002");
			break;
		case 1002003:
			FenretoLog.TutorialStep("OG1_dialog_1002003");
			break;
		case 1002004:
			FenretoLog.TutorialStep("OG1_dialog_1002004");
			break;
		case 1002005:
			FenretoLog.TutorialStep("OG1_dialog_1002005");
			break;
		case 1002006:
			FenretoLog.TutorialStep("OG1_dialog_1002006");
			break;
		case 1002007:
			FenretoLog.TutorialStep("OG1_dialog_1002007");
			break;
		case 1002008:
			FenretoLog.TutorialStep("OG1_dialog_1002008");
			break;
		case 1002009:
			FenretoLog.TutorialStep("OG1_dialog_1002009");
			break;
		case 1001001:
			FenretoLog.TutorialStep("OG1_dialog_1001001");
			break;
		case 1001002:
			FenretoLog.TutorialStep("OG1_dialog_1001002");
			break;
		case 1001003:
			FenretoLog.TutorialStep("OG1_dialog_1001003");
			break;
		case 1001004:
			FenretoLog.TutorialStep("OG1_dialog_1001004");
			break;
		case 1001005:
			FenretoLog.TutorialStep("OG1_dialog_1001005");
			break;
		case 10010019:
			FenretoLog.TutorialStep("OG1_dialog_10010019");
			break;
		case 10010020:
			FenretoLog.TutorialStep("OG1_dialog_10010020");
			break;
		case 10010021:
			FenretoLog.TutorialStep("OG1_dialog_10010021");
			break;
		case 10010022:
			FenretoLog.TutorialStep("OG1_dialog_10010022");
			break;
		case 10010023:
			FenretoLog.TutorialStep("OG1_dialog_10010023");
			break;
		case 1010501:
			FenretoLog.TutorialStep("stage_dialog_1010501");
			break;
		case 1010502:
			FenretoLog.TutorialStep("stage_dialog_1010502");
			break;
		case 1010503:
			FenretoLog.TutorialStep("stage_dialog_1010503");
			break;
		case 1011101:
			FenretoLog.TutorialStep("quest_dialog_1011101");
			break;
		case 1011102:
			FenretoLog.TutorialStep("quest_dialog_1011102");
			break;
		case 1011103:
			FenretoLog.TutorialStep("quest_dialog_1011103");
			break;
		case 10000010:
			FenretoLog.TutorialStep("OG0_dialog_1000010");
			break;
		case 10000011:
			FenretoLog.TutorialStep("OG0_dialog_1000011");
			break;
		case 1010101:
			FenretoLog.TutorialStep("OG1B_dialog_1010101");
			break;
		case 1010102:
			FenretoLog.TutorialStep("OG1B_dialog_1010102");
			break;
		case 1010301:
			FenretoLog.TutorialStep("gacha_dialog_1010301");
			break;
		case 1010302:
			FenretoLog.TutorialStep("gacha_dialog_1010302");
			break;
		case 1010303:
			FenretoLog.TutorialStep("gacha_dialog_1010303");
			break;
		case 1010304:
			FenretoLog.TutorialStep("gacha_dialog_1010304");
			break;
		case 1010305:
			FenretoLog.TutorialStep("gacha_dialog_1010305");
			break;
		case 1010306:
			FenretoLog.TutorialStep("gacha_dialog_1010306");
			break;
		case 1010401:
			FenretoLog.TutorialStep("bag_dialog_1010401");
			break;
		case 1010402:
			FenretoLog.TutorialStep("bag_dialog_1010402");
			break;
		case 10020010:
			FenretoLog.TutorialStep("OG1_dialog_1002010");
			break;
		case 1015101:
			FenretoLog.TutorialStep("gacha_dialog_1015101");
			break;
		case 1015201:
			FenretoLog.TutorialStep("gacha_dialog_1015201");
			break;
		}
	}
	
	public void SendEvent()
	{
		if (FinishEvent != null)
		{
			Fsm.Event(FinishEvent);
		}
	}

	public void DialogueCountAdd()
	{
		InGameData.CurrentQuestDialogCount = FirstChatIdx.Value;
		if(chatdata.Length > FirstChatIdx.Value + 1 && chatdata[FirstChatIdx.Value].ChatID != chatdata[FirstChatIdx.Value + 1].ChatID)
		{
			InGameData.CurrentQuestID = chatdata[FirstChatIdx.Value + 1].ChatID;
		}
	}

	public void ToggleAutoPlay()
	{
		int oldValue = PlayerPrefs.GetInt(DialogThreeLine.VOICEPACK_AUTOPLAY, 1);
		oldValue = oldValue == 0 ? 1 : 0;
		PlayerPrefs.SetInt(DialogThreeLine.VOICEPACK_AUTOPLAY, oldValue);
		RefreshAutoPlay();
	}

	private void ChatFunction(string _str)
	{
		ulChat.text = _str;
	}
	private void ChatFunction1(string _str)
	{
		ulChat1.text = _str;
	}
	private void ChatFunction2(string _str)
	{
		ulChat2.text = _str;
	}
	private void _FindChatObj()
	{
		// 캐릭터 이미지 출력 및 채팅 박스 창의 크기에 관련된 BG 오브젝트를 찾아서 갱신시킵니다.
		UIInGame = GameObject.Find("UI_InGame(Clone)");

		ChatPanel = GameObject.Find("Dialog(Clone)");

		if(null == ChatPanel)
		{
			ChatPanel = UnityEngine.Object.Instantiate(UIManager.Instance.Dialog.Load()) as GameObject;
			
			GameObject goTop = GameObject.Find("Top");
			if(null == goTop)
			{
				UIManager.Instance.Top.Show(true);
				goTop = UIManager.Instance.Top.obj;
			}
			
			ChatPanel.transform.parent = goTop.transform;
			ChatPanel.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
			ChatPanel.transform.localPosition = Vector3.zero;
		}
		
		ChatPanel = GameObject.Find("Dialog(Clone)").transform.FindChild("ChatPanel").gameObject;
		AutoPlayPanel = GameObject.Find("Dialog(Clone)").transform.FindChild("AutoPlay").gameObject;

		if(UIInGame)
		{
			ChatPanel.GetComponent<UIAnchor>().uiCamera = UIInGame.transform.FindChild("UICamera").GetComponent<Camera>();
			AutoPlayPanel.GetComponent<UIAnchor>().uiCamera = UIInGame.transform.FindChild("UICamera").GetComponent<Camera>();
		}
		
		Quest			= ChatPanel.transform.FindChild("Quest").gameObject;

		goPlayer		= ChatPanel.transform.FindChild("PLAYER").gameObject;
		goNPC			= ChatPanel.transform.FindChild("NPC").gameObject;

		ulChat 			= Quest.transform.FindChild("Chat_01").GetComponent<UILabel>();
		ulChat1 			= Quest.transform.FindChild("Chat_02").GetComponent<UILabel>();
		ulChat2 			= Quest.transform.FindChild("Chat_03").GetComponent<UILabel>();


		goNPCNameBG = goNPC.transform.FindChild("Name_BG").gameObject;
		NextBtn			= ChatPanel.transform.FindChild("NextButton").gameObject;
		FinishBtn		= ChatPanel.transform.FindChild("FinishButton").gameObject;
		AcceptBtn		= ChatPanel.transform.FindChild("AcceptButton").gameObject;
		FadeBox			= ChatPanel.transform.FindChild("FadeOut").gameObject;
		
		AutoPlayBtn		= AutoPlayPanel.transform.FindChild("Btn").gameObject;
		AutoPlayOn		= AutoPlayPanel.transform.FindChild("Btn/On").gameObject;
		AutoPlayOff		= AutoPlayPanel.transform.FindChild("Btn/Off").gameObject;
		
		ChatObjClear();
		
		AutoPlayBtn.SetActive(false);
		NextBtn.SetActive(false);
		FinishBtn.SetActive(false);
		AcceptBtn.SetActive(false);
		
		return;
	}
	
	private void RefreshAutoPlay()
	{
		if(useVoice)
		{
			isAutoPlay = PlayerPrefs.GetInt(DialogThreeLine.VOICEPACK_AUTOPLAY, 1);
			
			switch(isAutoPlay)
			{
			case 0:
				switch(ButtonID.Value)
				{
				case 0:
					NextBtn.SetActive(false);
					FinishBtn.SetActive(false);
					AcceptBtn.SetActive(false);
					AutoPlayBtn.SetActive(false);
					AutoPlayOn.SetActive(false);
					AutoPlayOff.SetActive(false);
					break;
				case 1:
					NextBtn.SetActive(true);
					AutoPlayBtn.SetActive(true);
					AutoPlayOn.SetActive(false);
					AutoPlayOff.SetActive(true);
					break;
				case 2:
					FinishBtn.SetActive(true);
					AutoPlayBtn.SetActive(true);
					AutoPlayOn.SetActive(false);
					AutoPlayOff.SetActive(true);
					break;
				case 3:
					AcceptBtn.SetActive(true);
					AutoPlayBtn.SetActive(true);
					AutoPlayOn.SetActive(false);
					AutoPlayOff.SetActive(true);
					break;
				}
				break;
			case 1:
				AutoPlayBtn.SetActive(true);
				AutoPlayOn.SetActive(true);
				AutoPlayOff.SetActive(false);
				NextBtn.SetActive(ButtonID.Value == 1);
				FinishBtn.SetActive(ButtonID.Value == 2);
				AcceptBtn.SetActive(ButtonID.Value == 3);
				break;
			}
		}
		else
		{
			AutoPlayBtn.SetActive(false);
			switch(ButtonID.Value)
			{
			case 0:
				NextBtn.SetActive(false);
				FinishBtn.SetActive(false);
				AcceptBtn.SetActive(false);
				break;
			case 1:
				NextBtn.SetActive(true);
				break;
			case 2:
				FinishBtn.SetActive(true);
				break;
			case 3:
				AcceptBtn.SetActive(true);
				break;
			}
		}
	}
	
	/// <summary>
	/// 채팅 창에 있는 3줄의 글자를 지웁니다.
	/// </summary>
	public void ChatObjClear()
	{
		ulChat.text      = "  ";
		ulChat1.text      = "  ";
		ulChat2.text      = "  ";
	}
	
	/// <summary>
	/// 채팅창의 캐릭터 이미지을 세팅해줍니다.
	/// </summary>
	private void _SetCharacterImgae(int _chatIdx)
	{
		int npcId = chatdata[_chatIdx].NPCID;
		int playerId = chatdata[_chatIdx].PlayerID;

		goNPC.SetActive(0 != npcId);
		goPlayer.SetActive(0 != playerId);

		ImgPosition();

		if(0 != npcId)
		{
			goNPC.transform.FindChild("Image").GetComponent<UITexture>().mainTexture = UIManager.Instance.GetNpcImage(npcId);
			
			if(false == chatdata[_chatIdx].Name.Equals(string.Empty))
			{
				goNPCNameBG.SetActive(true);
				goNPC.GetComponentInChildren<UILabel>().text = chatdata[_chatIdx].Name;
			}
			else
			{
				goNPCNameBG.SetActive(false);
				goNPC.GetComponentInChildren<UILabel>().text = string.Empty;
			}

			
		}
		else
		{
			goPlayer.transform.FindChild("Image").GetComponent<UITexture>().mainTexture = UIManager.Instance.GetNpcImage(InGameData.CharItemInfo.Character.Code);
			goPlayer.GetComponentInChildren<UILabel>().text = DummyDataManager.Instance.DefalutUserInfo.nickName;
		}
	}
	#region 정보 윈도우, 채팅 창 출력 처리

	/// <summary>
	/// 정보 메시지 윈도우 활성화 
	/// </summary>
	private void _InfoMessageWindowActivate()
	{
		goNPC.SetActive(false);
		goPlayer.SetActive(false);
		Quest.SetActive(false);
	}

	
	/// <summary>
	/// 대화창 출력 처리
	/// </summary>
	private void _QuestWindowActivate()
	{
		Quest.SetActive(true);
	}
	#endregion
	
	private void ImgPosition()
	{
		if(imgRight)
		{
			goPlayer.transform.FindChild("Image").localRotation = Quaternion.Euler(new Vector3(0,180,0));
			goPlayer.transform.FindChild("Image").localPosition = new Vector3(100, goPlayer.transform.FindChild("Image").localPosition.y, goPlayer.transform.FindChild("Image").localPosition.z);
			goPlayer.transform.localPosition = new Vector3(326, 	goPlayer.transform.localPosition.y, goPlayer.transform.localPosition.z);
			
			goNPC.transform.FindChild("Image").localRotation = Quaternion.Euler(new Vector3(0,180,0));
			goNPC.transform.FindChild("Image").localPosition = new Vector3(100, goNPC.transform.FindChild("Image").localPosition.y, goNPC.transform.FindChild("Image").localPosition.z);
			goNPC.transform.localPosition = new Vector3(326, 	goNPC.transform.localPosition.y, goNPC.transform.localPosition.z);
			
			ulChat.transform.localPosition = new Vector3(-400, ulChat.transform.localPosition.y, ulChat.transform.localPosition.z);
			ulChat1.transform.localPosition = new Vector3(-400, ulChat1.transform.localPosition.y, ulChat1.transform.localPosition.z);
			ulChat2.transform.localPosition = new Vector3(-400, ulChat2.transform.localPosition.y, ulChat2.transform.localPosition.z);
			
			FinishBtn.transform.FindChild("Sprite").localPosition = new Vector3(120, FinishBtn.transform.FindChild("Sprite").localPosition.y, FinishBtn.transform.FindChild("Sprite").localPosition.z);
			FinishBtn.transform.FindChild("Touch").localRotation = Quaternion.Euler(new Vector3(0,180,0));
			FinishBtn.transform.FindChild("Touch").localPosition = new Vector3(120, FinishBtn.transform.FindChild("Touch").localPosition.y, FinishBtn.transform.FindChild("Touch").localPosition.z);
			FinishBtn.transform.FindChild("Touch").GetComponent<TweenPosition>().from.x = 130;
			FinishBtn.transform.FindChild("Touch").GetComponent<TweenPosition>().to.x = 130;
			
			NextBtn.transform.FindChild("Sprite").localPosition = new Vector3(120, NextBtn.transform.FindChild("Sprite").localPosition.y, NextBtn.transform.FindChild("Sprite").localPosition.z);
			NextBtn.transform.FindChild("Touch").localRotation = Quaternion.Euler(new Vector3(0,180,0));
			NextBtn.transform.FindChild("Touch").localPosition = new Vector3(120, NextBtn.transform.FindChild("Touch").localPosition.y, NextBtn.transform.FindChild("Touch").localPosition.z);
			NextBtn.transform.FindChild("Touch").GetComponent<TweenPosition>().from.x = 120;
			NextBtn.transform.FindChild("Touch").GetComponent<TweenPosition>().to.x = 120;
		}
		else
		{
			goPlayer.transform.FindChild("Image").localRotation = Quaternion.Euler(new Vector3(0,0,0));
			goPlayer.transform.FindChild("Image").localPosition = new Vector3(-122, goPlayer.transform.FindChild("Image").localPosition.y, goPlayer.transform.FindChild("Image").localPosition.z);
			goPlayer.transform.localPosition = new Vector3(-304, 	goPlayer.transform.localPosition.y, goPlayer.transform.localPosition.z);
			
			goNPC.transform.FindChild("Image").localRotation = Quaternion.Euler(new Vector3(0,0,0));
			goNPC.transform.FindChild("Image").localPosition = new Vector3(-122, goNPC.transform.FindChild("Image").localPosition.y, goNPC.transform.FindChild("Image").localPosition.z);
			goNPC.transform.localPosition = new Vector3(-304, 	goNPC.transform.localPosition.y, goNPC.transform.localPosition.z);
			
			ulChat.transform.localPosition = new Vector3(-150, ulChat.transform.localPosition.y, ulChat.transform.localPosition.z);
			ulChat1.transform.localPosition = new Vector3(-150, ulChat1.transform.localPosition.y, ulChat1.transform.localPosition.z);
			ulChat2.transform.localPosition = new Vector3(-150, ulChat2.transform.localPosition.y, ulChat2.transform.localPosition.z);
			
			FinishBtn.transform.FindChild("Sprite").localPosition = new Vector3(354, FinishBtn.transform.FindChild("Sprite").localPosition.y, FinishBtn.transform.FindChild("Sprite").localPosition.z);
			FinishBtn.transform.FindChild("Touch").localRotation = Quaternion.Euler(new Vector3(0,0,0));
			FinishBtn.transform.FindChild("Touch").localPosition = new Vector3(354, FinishBtn.transform.FindChild("Touch").localPosition.y, FinishBtn.transform.FindChild("Touch").localPosition.z);
			FinishBtn.transform.FindChild("Touch").GetComponent<TweenPosition>().from.x = 354;
			FinishBtn.transform.FindChild("Touch").GetComponent<TweenPosition>().to.x = 354;
			
			NextBtn.transform.FindChild("Sprite").localPosition = new Vector3(354, NextBtn.transform.FindChild("Sprite").localPosition.y, NextBtn.transform.FindChild("Sprite").localPosition.z);
			NextBtn.transform.FindChild("Touch").localRotation = Quaternion.Euler(new Vector3(0,0,0));
			NextBtn.transform.FindChild("Touch").localPosition = new Vector3(354, NextBtn.transform.FindChild("Touch").localPosition.y, NextBtn.transform.FindChild("Touch").localPosition.z);
			NextBtn.transform.FindChild("Touch").GetComponent<TweenPosition>().from.x = 354;
			NextBtn.transform.FindChild("Touch").GetComponent<TweenPosition>().to.x = 354;
		}
	}
}
