/*
 * Drives an options popup. On Start, Reset finds the popup root and then builds one of two tab
 * sets: out of game it builds game, additional, sound and info tabs, and in game it builds only
 * game and sound. Each setting is a CustomToggleUI made from a child transform and one of the
 * static name arrays, then preselected from the current OptionManager value; for two-way toggles,
 * index 0 means on and index 1 means off. Click handlers take the clicked object's name, turn it
 * into an index by substring match, move the toggle and pass the new value to OptionManager or a
 * push handler. Reset sets m_cDefaultObject and m_bOutGame, which most later methods read, so it
 * has to run before any Init or click handler. The info tab shows version and account-link state
 * and sends info buttons by name to support pages, links, logout, withdrawal or download checks.
 */
#define RAVEN_DEBUG_LOG

using System;
using UnityEngine;
using Debug = UnityEngine.Debug;

public class OptionPopup : MonoBehaviour
{
    /// <summary>
    /// True when setLogoutButton found no linked channel ID. The Logout branch of OnClickInfoBtn
    /// reads it to choose between the guest confirmation, which also sends a withdraw request, and
    /// the plain logout confirmation.
    /// </summary>
    private bool m_bGuestLogin;

    /// <summary>
    /// Starts true but Reset overwrites it from GlobalVar.InGame. It decides which tab array
    /// OnClikTab matches against, and several handlers return early while it is false.
    /// </summary>
    private bool m_bOutGame = true;
    /// <summary>
    /// Root transform for every FindChild path in this class ("Panel/OptionPopUp" under this
    /// object). It stays null until Reset runs.
    /// </summary>
    private GameObject  m_cDefaultObject;

    private eOptionTab m_eOptionTab;

    /// <summary>
    /// Order in these arrays matters: a name's position is the toggle index. For the two-entry
    /// arrays, index 0 ("High") means enabled and index 1 ("Low") means disabled, as
    /// GetSelectIndexByBool and GetBoolBySelectIndex assume.
    /// </summary>
    private static readonly string[] CHILD_NAMES_CAMERA;
    private static readonly string[] CHILD_NAMES_TABS;
    /// <summary>
    /// The in-game layout has only two tabs, so "Sound" is index 1 here but index 2 in
    /// CHILD_NAMES_TABS.
    /// </summary>
    private static readonly string[] CHILD_NAMES_TABS_IN_GAME;
    private static readonly string[] CHILD_NAMES_HIGH_AND_LOW;
    private static readonly string[] CHILD_NAMES_HIGH_MEDIUM_AND_LOW;
    /// <summary>
    /// Game-tab toggles (screen speed, resolution, camera, power saving, picture, sleep) are
    /// created once and only reselected when their Init runs again. The tab, additional and sound
    /// toggles are rebuilt on every Init call.
    /// </summary>
    private CustomToggleUI           m_cBGM;
    private CustomToggleUI           m_cCamera;
    private CustomToggleUI           m_cDownloadOption;
    private CustomToggleUI           m_cPowerSaving;
    private CustomToggleUI           m_cRevkakaoMsg;
    private CustomToggleUI           m_cScreenResolution;
    private CustomToggleUI           m_cScreenSpeed;
    private CustomToggleUI           m_cShowPicture;
    private CustomToggleUI           m_cSleepTimeout;
    private CustomToggleUI           m_cSoundEffect;
    private CustomToggleUI           m_cTab;

    /// <summary>
    /// ticketPushUI and cubePushUI stay null while their content flag is off, because their Init
    /// returns before creating them.
    /// </summary>
    private CustomToggleUI macroVibUI;
    private CustomToggleUI cubePushUI;
    private CustomToggleUI ticketPushUI;
    private CustomToggleUI noticePushUI;
    private CustomToggleUI vibrationUI;

    static OptionPopup()
    {
        CHILD_NAMES_CAMERA                = new[] {"Auto", "Short", "Middle", "Long"};
        CHILD_NAMES_TABS                  = new[] {"Game", "Additional", "Sound", "Info"};
        CHILD_NAMES_TABS_IN_GAME          = new[] {"Game", "Sound"};
        CHILD_NAMES_HIGH_AND_LOW          = new[] {"High", "Low"};
        CHILD_NAMES_HIGH_MEDIUM_AND_LOW = new[] { "High", "Medium", "Low" };
    }

    private void Awake() { }

    private void Start()
    {
        Reset();
    }

    /// <summary>
    /// Resolves m_cDefaultObject and fixes m_bOutGame, and those two values decide which tabs are
    /// built and which handlers respond. Calling it again rebuilds the tab strip and the per-call
    /// toggles, while the lazily created game-tab toggles are only reselected.
    /// </summary>
    public void Reset()
    {
        m_cDefaultObject = this.gameObject.transform.FindChild("Panel")
                                                    .FindChild("OptionPopUp")
                                                    .gameObject;
        m_bOutGame = GlobalVar.InGame == false;
        // Chooses between the full out-game layout and the reduced in-game layout.
        if (m_bOutGame)
            InitOutGame();
        else
            InitInGame();
    }

    /// <summary>
    /// Re-reads current option values into the game and sound toggles and refreshes the info tab,
    /// without rebuilding the tab strip or the additional tab. It relies on m_cDefaultObject having
    /// been set by an earlier Reset.
    /// </summary>
    public void RefreshOutGame()
    {
        InitGameTab();
        InitSoundTab();
        InitInfoTab();
    }

    private void Update() { }

    #region Init

    private void InitOutGame()
    {
        InitTab();
        InitGameTab();
        InitAdditionalTab();
        InitSoundTab();
        InitInfoTab();
    }

    /// <summary>
    /// In-game setup skips the additional and info tabs, so only the two tabs in
    /// CHILD_NAMES_TABS_IN_GAME, the game tab subset and the sound toggles are built on this path.
    /// </summary>
    private void InitInGame()
    {
        InitTab_InGame();
        InitGameTab_InGame();
        InitSoundTab();
    }

    private void InitTab()
    {
        Transform _parent = m_cDefaultObject.transform;
        Transform tabs  = _parent.FindChild("Tab");
        // Uses the two-transform overload with the "Tab" child and the popup root, then selects
        // index 0 ("Game"), so the popup opens on the game tab.
        m_cTab = GetCustomToggleUiByNames(tabs, _parent, CHILD_NAMES_TABS);
        m_cTab.Select(0);
    }

    private void InitTab_InGame()
    {
        Transform _parent = m_cDefaultObject.transform;
        Transform tabs  = _parent.FindChild("Tab");
        m_cTab = GetCustomToggleUiByNames(tabs, _parent, CHILD_NAMES_TABS_IN_GAME);
        m_cTab.Select(0);
    }

    private void InitGameTab()
    {
        // Screen speed, resolution, camera and sleep timeout are set up here; the in-game variant
        // below offers only camera and sleep.
        Transform game = m_cDefaultObject.transform.FindChild("Game");
        InitGameScreenSpeed(game);
        InitGameScreenResolution(game);
        InitGameCamera(game);
        InitSleepTimeout(game);
    }

    private void InitGameTab_InGame()
    {
        Transform game = m_cDefaultObject.transform.FindChild("Game");
        // The camera setting is offered only in game modes outside this list; in the listed modes
        // no camera toggle is created here.
        if (GlobalVar.GameMode != EGameMode.E_GM_QUEST &&
            GlobalVar.GameMode != EGameMode.E_GM_BOSSRAID &&
            GlobalVar.GameMode != EGameMode.E_GM_GOLD_TEMPLE &&
            GlobalVar.GameMode != EGameMode.E_GM_EVENT_DUNGEON &&
			GlobalVar.GameMode != EGameMode.E_GM_MULTIPLAY)
        {
            InitGameCamera(game);
        }
        InitSleepTimeout(game);
    }

    private void InitAdditionalTab()
    {
        // Ticket and cube rows may be hidden by their content flags during these calls; the other
        // rows are always set up on this path.
        Transform notification = m_cDefaultObject.transform.FindChild("Additional");
        InitVibration(notification);
        InitMacroVibration(notification);
        InitCube_Push( notification );
        InitNotice_Push(notification);
        InitTicket_Push(notification);
    }

    private void InitSoundTab()
    {
        // Both sound toggles are rebuilt from current OptionManager values each time this runs.
        Transform sound = m_cDefaultObject.transform.FindChild("Sound");
        InitBGM(sound);
        InitSoundEffect(sound);
    }

    private void InitInfoTab()
    {
        InitGameVer();
        InitKaKaoMemberNum();
        setLogoutButton();
        // Lays out the Info grid again after the info values above are set.
        m_cDefaultObject.transform.FindChild("Info/Grid").GetComponent<UIGrid>().Reposition();
    }
    #endregion



    #region Callback Tab

    /// <summary>
    /// Maps the clicked tab name to an index in the current layout's tab array and ignores names
    /// that match none. Example: an object named "Tab_Sound" gives index 2 out of game and 1 in
    /// game.
    /// </summary>
    private void OnClikTab(MessageArg _arg)
    {
        string name = _arg.gameObject.name;
        int    id   = GetIndexByStringArray(name, m_bOutGame ? CHILD_NAMES_TABS : CHILD_NAMES_TABS_IN_GAME);

        if (id == -1) return;

        // Out of game with a non-empty registration ID, choosing the additional tab first fetches
        // the server's push permission. The tab switches only inside that callback, so a null or
        // failed response leaves the current tab selected.
        if (_arg.gameObject.name.Contains("Additional") == true)
        {
            if (m_bOutGame == true && string.IsNullOrEmpty(GameClient.Instance.registrationID) == false)
            {
                GetNoticePushData(() => m_cTab.Select(_arg.gameObject));
            }
            else
            {
                m_cTab.Select(_arg.gameObject);
            }
        }
        else
        {
            m_cTab.Select(_arg.gameObject);
        }
    }

    /// <summary>
    /// Stores the server's notice-push permission in OptionManager, shows it on noticePushUI (0
    /// allowed, 1 not) and only then runs selectTab. On a null or unsuccessful response, the
    /// option, the toggle and the tab all stay as they were. noticePushUI already exists on this
    /// path because InitAdditionalTab runs out of game.
    /// </summary>
    private void GetNoticePushData(System.Action selectTab)
    {
        GameClient.fenretoPush.RequestGetPushAllow(res =>
        {
            if (res == null || res.success == false) return;
            OptionManager.Instance.noticePush = res.resultData.allowNoticePush;
            noticePushUI.Select( OptionManager.Instance.noticePush ? 0 : 1 );
            selectTab();
        });
    }

    /// <summary>
    /// Writes pending PlayerPrefs changes to storage when the popup closes, so preferences changed
    /// while it was open are kept.
    /// </summary>
    private void OnCloseConfigPopup()
    {
        PlayerPrefs.Save();
    }

    #endregion Callback Tab

    #region CustomToggleUI

    /// <summary>
    /// Creates a toggle group sized to the name array, then lets AddByNames attach entries for
    /// those names under parent. The second overload passes an extra transform through to
    /// AddByNames.
    /// </summary>
    private CustomToggleUI GetCustomToggleUiByNames(Transform parent, string[] toggleNames)
    {
        CustomToggleUI cToggleUI = new CustomToggleUI();
        cToggleUI.Init(toggleNames.Length);
        cToggleUI.AddByNames(parent, toggleNames);
        return cToggleUI;
    }

    private CustomToggleUI GetCustomToggleUiByNames(Transform parent, Transform child, string[] toggleNames)
    {
        CustomToggleUI cToggleUI = new CustomToggleUI();
        cToggleUI.Init(toggleNames.Length);
        cToggleUI.AddByNames(parent, child, toggleNames);
        return cToggleUI;
    }

    /// <summary>
    /// Bool-to-index rule shared by all on/off toggles: true maps to 0 and false to 1.
    /// GetBoolBySelectIndex is its inverse and treats any index other than 0 as false.
    /// </summary>
    private int GetSelectIndexByBool(bool value)
    {
        return value ? 0 : 1;
    }

    private bool GetBoolBySelectIndex(int selectIndex)
    {
        return selectIndex == 0;
    }

    /// <summary>
    /// Returns the index of the first entry that appears anywhere in name as a case-sensitive
    /// substring, or -1 when none does. Because the first match wins, order matters: with
    /// CHILD_NAMES_HIGH_AND_LOW, "HighLow" returns 0 and "Btn_Low" returns 1.
    /// </summary>
    private int GetIndexByStringArray(string name, string[] names)
    {
        int id = -1;
        for (int i = 0; i < names.Length; ++i)
        {
            if (name.Contains(names[i]) == true)
            {
                id = i;
                break;
            }
        }
        return id;
    }



    private bool GetBoolByString(string name, string trueValue)
    {
        return name.Contains(trueValue);
    }


    #endregion CustomToggleUI

    #region Config01 Notification

    /// <summary>
    /// Rebuilt on each call and preselected from OptionManager.vibration; enabled shows index 0.
    /// </summary>
    private void InitVibration(Transform noti)
    {
        vibrationUI = GetCustomToggleUiByNames(noti.FindChild("Vibration"), CHILD_NAMES_HIGH_AND_LOW);
        vibrationUI.Select(GetSelectIndexByBool( OptionManager.Instance.vibration));
    }

    private void InitMacroVibration(Transform noti)
    {
        macroVibUI = GetCustomToggleUiByNames(noti.FindChild("Macro_Vibration"), CHILD_NAMES_HIGH_AND_LOW);
        macroVibUI.Select(GetSelectIndexByBool(OptionManager.Instance.macroVibration));
    }

    /// <summary>
    /// The toggle is not preselected from OptionManager. Its state comes from an asynchronous query
    /// and is applied only if the query succeeds; on failure it is left as created.
    /// </summary>
    private void InitNotice_Push(Transform noti)
    {
        noticePushUI = GetCustomToggleUiByNames(noti.FindChild( "Notice_Push" ), CHILD_NAMES_HIGH_AND_LOW);

        STPlayFenretoPushHandler.Instance.GetUsePushNotification(
            (result, use) =>
            {
                if (result.IsSuccess() == true)
                {
                    noticePushUI.Select(GetSelectIndexByBool(use));
                }
            }
        );
    }


    private void InitTicket_Push(Transform noti)
    {
        // When the content flag is off, the row is hidden and ticketPushUI is not created, which
        // is why OnClickTicket_Push checks the same flag first. The row is found by full path from
        // the popup root, while the toggle uses noti, which points to the same "Additional" child.
        bool _isOnTicketPush = GameClient.Contents_On_Off_Data.Contents_On_Off_TicketPush;

        m_cDefaultObject.transform.FindChild("Additional/Ticket_Push").gameObject.SetActive( _isOnTicketPush );

        if( _isOnTicketPush == false )
            return;

        ticketPushUI = GetCustomToggleUiByNames(noti.FindChild( "Ticket_Push" ), CHILD_NAMES_HIGH_AND_LOW);
        ticketPushUI.Select( GetSelectIndexByBool( OptionManager.Instance.ticketPush ) );
    }

    private void InitCube_Push(Transform noti)
    {
        // Same pattern as ticket push: the flag both hides the row and keeps cubePushUI from being
        // created.
        bool _isOnCubePush = GameClient.Contents_On_Off_Data.Contents_On_Off_CubePush;

        m_cDefaultObject.transform.FindChild("Additional/Cube_Push").gameObject.SetActive(_isOnCubePush);

        if (_isOnCubePush == false)
            return;

        cubePushUI = GetCustomToggleUiByNames(noti.FindChild("Cube_Push"), CHILD_NAMES_HIGH_AND_LOW);
        cubePushUI.Select(GetSelectIndexByBool(OptionManager.Instance.cubePush));
    }

    /// <summary>
    /// Example: clicking an object named "Vibration_High" gives index 0, so enable is true. The
    /// toggle follows the clicked object, OptionManager stores true and the device vibrates once.
    /// Names matching neither "High" nor "Low" are ignored.
    /// </summary>
    private void OnClickVibration(MessageArg arg)
    {
        string name = arg.gameObject.name;

        int id = GetIndexByStringArray(name, CHILD_NAMES_HIGH_AND_LOW);
        if (id == -1)
        {
            return;
        }
        bool enable = GetBoolBySelectIndex(id);
        vibrationUI.Select(arg.gameObject);
        OptionManager.Instance.vibration = enable;

		if (enable)
			NativeUtils.Vibrate();
    }

    /// <summary>
    /// Same flow as OnClickVibration, but it stores macroVibration; it also vibrates once when
    /// turned on.
    /// </summary>
    private void OnClickMacroVibration(MessageArg arg)
    {
        string name = arg.gameObject.name;

        int id = GetIndexByStringArray(name, CHILD_NAMES_HIGH_AND_LOW);
        if (id == -1) return;
        bool enable = GetBoolBySelectIndex(id);
        macroVibUI.Select(arg.gameObject);
        OptionManager.Instance.macroVibration = enable;
        if (enable)
            NativeUtils.Vibrate();
    }

    /// <summary>
    /// Ignores clicks while the ticket content is off, since ticketPushUI was not created then.
    /// After storing the value, it calls SetTicketPush.
    /// </summary>
    private void OnClickTicket_Push(MessageArg arg)
    {
        if (GameClient.Contents_On_Off_Data.Contents_On_Off_TicketPush == false) return;
        string name = arg.gameObject.name;

        int id = GetIndexByStringArray(name, CHILD_NAMES_HIGH_AND_LOW);
        if (id == -1) return;
        bool enable = GetBoolBySelectIndex(id);
        ticketPushUI.Select(arg.gameObject);
        OptionManager.Instance.ticketPush = enable;

        // 2016.01.05 - Ticket ON/OFF
        OptionManager.Instance.SetTicketPush();
    }

    /// <summary>
    /// Works only out of game. Here the server is asked first, and the toggle moves to the clicked
    /// option only when the call succeeds. This handler does not write OptionManager.noticePush;
    /// only GetNoticePushData sets it.
    /// </summary>
    private void OnClickNotice_Push(MessageArg arg)
    {
        if (m_bOutGame == false) return;

        string name = arg.gameObject.name;

        int id = GetIndexByStringArray(name, CHILD_NAMES_HIGH_AND_LOW);
        if (id == -1) return;

        bool enable = GetBoolBySelectIndex(id);

        STPlayFenretoPushHandler.Instance.SetUsePushNotification(
            enable,
            result =>
            {
                if (result.IsSuccess() == true)
                {
                    noticePushUI.Select(arg.gameObject);
                } 
            }
        );
         
  
    }

    /// <summary>
    /// Ignores clicks while the cube content is off, since cubePushUI was not created then.
    /// Otherwise it stores the value and calls SetCubePush.
    /// </summary>
    private void OnClickCubePush(MessageArg arg)
    {
		if( GameClient.Contents_On_Off_Data.Contents_On_Off_CubePush == false )
			return;

        string name = arg.gameObject.name;

        int id = GetIndexByStringArray(name, CHILD_NAMES_HIGH_AND_LOW);
        if (id == -1) return;

        bool enable = GetBoolBySelectIndex(id);
        cubePushUI.Select(arg.gameObject);
        OptionManager.Instance.cubePush = enable;

        // 2016.01.05 - Cube ON/OFF
        OptionManager.Instance.SetCubePush();
    }

    #endregion Config01 Notification

    #region Config01 Mobile Notification Tooltips

    /// <summary>
    /// Each tooltip handler in this block shows the shared tooltip object, then fills it with the
    /// string-table text for its key, anchored to the clicked object.
    /// </summary>
    private void OnClickVibrationTooltip(MessageArg _arg)
    {
        UIManager.Instance.ToolTip.Show();
        UIManager.Instance.ToolTip.obj.GetComponent<ToolTip>()
                 .ShowTextOnly(_arg.gameObject, StringTable.Get("Help_TooltipVib"), false, true);
    }

    private void OnClickCubePushTooltip(MessageArg _arg)
    {
        UIManager.Instance.ToolTip.Show();
        UIManager.Instance.ToolTip.obj.GetComponent<ToolTip>()
                 .ShowTextOnly(_arg.gameObject, StringTable.Get("Help_TooltipPush"), false,
                               true);
    }

    private void OnClickTicketPushTooltip(MessageArg _arg)
    {
        UIManager.Instance.ToolTip.Show();
        UIManager.Instance.ToolTip.obj.GetComponent<ToolTip>()
                 .ShowTextOnly(_arg.gameObject, StringTable.Get("Help_TooltipTicket"), false,
                               true);
    }

    private void OnClickNoticePushTooltip(MessageArg _arg)
    {
        UIManager.Instance.ToolTip.Show();
        UIManager.Instance.ToolTip.obj.GetComponent<ToolTip>()
                 .ShowTextOnly(_arg.gameObject, StringTable.Get("Help_TooltipAdv"), false, true);
    }

    private void OnClickMacroVibrationToolTip(MessageArg arg)
    {
        UIManager.Instance.ToolTip.Show();
        UIManager.Instance.ToolTip.obj.GetComponent<ToolTip>()
                 .ShowTextOnly(arg.gameObject, StringTable.Get("Config_Vibration_AdvMacro_Tooltip"),
                               false, true);
    }
    #endregion

    #region Config02 GameSetting

    /// <summary>
    /// Created once and then only reselected. The stored _iScreenSpeed is used directly as the
    /// index into High/Medium/Low, so 0 shows High and 2 shows Low.
    /// </summary>
    private void InitGameScreenSpeed(Transform game)
    {
        if (m_cScreenSpeed == null)
        {
            m_cScreenSpeed = GetCustomToggleUiByNames(game.FindChild("SreenSpeed"), CHILD_NAMES_HIGH_MEDIUM_AND_LOW);
        }

        int id = OptionManager.Instance._iScreenSpeed;

        m_cScreenSpeed.Select(id);
    }

    /// <summary>
    /// Same lazy pattern; _iScreenResolution also indexes High/Medium/Low directly.
    /// </summary>
    private void InitGameScreenResolution(Transform game)
    {
        if (m_cScreenResolution == null)
        {
            m_cScreenResolution = GetCustomToggleUiByNames(game.FindChild("SreenResolution"), CHILD_NAMES_HIGH_MEDIUM_AND_LOW);
        }

        int id = OptionManager.Instance._iScreenResolution;

        m_cScreenResolution.Select(id);
    }

    /// <summary>
    /// GetIntCameraOption's result is used as the index into CHILD_NAMES_CAMERA: 0 Auto, 1 Short, 2
    /// Middle, 3 Long.
    /// </summary>
    private void InitGameCamera(Transform game)
    {
        if (m_cCamera == null)
        {
            m_cCamera = GetCustomToggleUiByNames(game.FindChild("Camera"), CHILD_NAMES_CAMERA);
        }

        int id = OptionManager.Instance.GetIntCameraOption();
        m_cCamera.Select(id);
    }

    /// <summary>
    /// Same lazy pattern as the other game-tab toggles, with power saving turned on shown at index
    /// 0.
    /// </summary>
    private void InitGamePowerSaving(Transform game)
    {
        if (m_cPowerSaving == null)
        {
            m_cPowerSaving = GetCustomToggleUiByNames(game.FindChild("PowerSaving"), CHILD_NAMES_HIGH_AND_LOW);
        }

        m_cPowerSaving.Select(GetSelectIndexByBool(OptionManager.Instance._isPowerSaving));
    }

    /// <summary>
    /// Lazy toggle for the "MyPic" row; index 0 shows _isShowPicture as true.
    /// </summary>
    private void InitGameShowPicture(Transform game)
    {
        if (m_cShowPicture == null)
        {
            m_cShowPicture = GetCustomToggleUiByNames(game.FindChild("MyPic"), CHILD_NAMES_HIGH_AND_LOW);
        }

        m_cShowPicture.Select(GetSelectIndexByBool(OptionManager.Instance._isShowPicture));
    }

    /// <summary>
    /// Lazy toggle for the "KakaoTalk" row, preselected from _isEnableKaKaoAlert.
    /// </summary>
    private void InitGameRevkakaoMsg(Transform game)
    {
        if (m_cRevkakaoMsg == null)
        {
            m_cRevkakaoMsg = GetCustomToggleUiByNames(game.FindChild("KakaoTalk"), CHILD_NAMES_HIGH_AND_LOW);
        }

        m_cRevkakaoMsg.Select(GetSelectIndexByBool(OptionManager.Instance._isEnableKaKaoAlert));
    }

    /// <summary>
    /// Used in both layouts, since InitGameTab and InitGameTab_InGame both call it. The toggle is
    /// created only the first time.
    /// </summary>
    private void InitSleepTimeout(Transform game)
    {
        if( m_cSleepTimeout == null )
        {
            m_cSleepTimeout = GetCustomToggleUiByNames( game.FindChild( "ViewOff" ), CHILD_NAMES_HIGH_AND_LOW );
        }

        m_cSleepTimeout.Select( GetSelectIndexByBool( OptionManager.Instance._isSleepTimeout ) );
    }

    /// <summary>
    /// Moves m_cScreenSpeed and calls SetScreenSpeed, not the resolution setter. A click on a name
    /// containing "Medium" selects that entry and calls SetScreenSpeed(1). Ignored in game.
    /// </summary>
    private void OnClickResolution(MessageArg _arg)
    {
        if (m_bOutGame == false) return;
        string name = _arg.gameObject.name;

        int id = GetIndexByStringArray(name, CHILD_NAMES_HIGH_MEDIUM_AND_LOW);
        if (id == -1) return;
        m_cScreenSpeed.Select(_arg.gameObject);
        OptionManager.Instance.SetScreenSpeed(id);
    }

    /// <summary>
    /// Index 0 turns power saving on and index 1 turns it off, through SetPowerSaving.
    /// </summary>
    private void OnClickPowerSaving(MessageArg _arg)
    {
        string name = _arg.gameObject.name;

        int id = GetIndexByStringArray(name, CHILD_NAMES_HIGH_AND_LOW);
        if (id == -1) return;

        bool enable = GetBoolBySelectIndex(id);
        m_cPowerSaving.Select(_arg.gameObject);
        OptionManager.Instance.SetPowerSaving(enable);
    }

    /// <summary>
    /// Out of game only. A name containing "Low" gives index 2, which goes straight to
    /// SetScreenResolution.
    /// </summary>
    private void OnClickScreenResolution(MessageArg _arg)
    {
        if (m_bOutGame == false) return;
        string name = _arg.gameObject.name;

        int id = GetIndexByStringArray(name, CHILD_NAMES_HIGH_MEDIUM_AND_LOW);
        if (id == -1) return;
        m_cScreenResolution.Select(_arg.gameObject);
        OptionManager.Instance.SetScreenResolution(id);
    }

    /// <summary>
    /// Same mapping as power saving, stored through SetShowPicture.
    /// </summary>
    private void OnClickShowPicture(MessageArg _arg)
    {
        string name = _arg.gameObject.name;

        int id = GetIndexByStringArray(name, CHILD_NAMES_HIGH_AND_LOW);
        if (id == -1) return;

        bool enable = GetBoolBySelectIndex(id);
        m_cShowPicture.Select(_arg.gameObject);
        OptionManager.Instance.SetShowPicture(enable);
    }

    /// <summary>
    /// Only the toggle display moves to the clicked option; no OptionManager setter is called here.
    /// </summary>
    private void OnClickRevkakaoMsg(MessageArg _arg)
    {
        string name = _arg.gameObject.name;

        int id = GetIndexByStringArray(name, CHILD_NAMES_HIGH_AND_LOW);
        if (id == -1) return;

        m_cRevkakaoMsg.Select(_arg.gameObject);

        // KaKao Disable 정책.
    }

    /// <summary>
    /// Index 0 enables the sleep timeout setting through SetSleepTimeout, and index 1 disables it.
    /// </summary>
    private void OnClickSleepTimeout( MessageArg _arg )
    {
        string name = _arg.gameObject.name;

        int id = GetIndexByStringArray( name, CHILD_NAMES_HIGH_AND_LOW );

        if( id == -1 )
            return;

        bool enable = GetBoolBySelectIndex( id );
        m_cSleepTimeout.Select( _arg.gameObject );
        OptionManager.Instance.SetSleepTimeout( enable );
    }

    /// <summary>
    /// Quest mode, and the in-game modes that build no camera toggle, ignore camera clicks. The
    /// toggle is selected by index rather than by the clicked object.
    /// </summary>
    private void OnClickCamera(MessageArg _arg)
    {
        if (GlobalVar.GameMode == EGameMode.E_GM_QUEST || m_cCamera == null) return;

        string name = _arg.gameObject.name;

        // Example: a button named "Cam_Middle" gives index 2, which selects that entry and goes to
        // SetCameraDirection.
        int id = GetIndexByStringArray(name, CHILD_NAMES_CAMERA);
        if (id == -1) return;

        m_cCamera.Select(id);

        OptionManager.Instance.SetCameraDirection(id);

        //인게임에서 구동 중일때 카메라 컨트롤 버튼 셋팅까지
        if(m_bOutGame == false) InGameInitializer.Instance.SetCameraMoveButton();
    }


    /// <summary>
    /// Press handlers show a tooltip and the matching Release handlers hide it. The OnClick
    /// variants further down show the same texts but do not hide them.
    /// </summary>
    private void PressSreenSpeedTooltip(MessageArg _arg)
    {
        ShowToolTip(_arg.gameObject, StringTable.Get("Help_TooltipRes"));
    }

    private void ReleaseSreenSpeedTooltip()
    {
        HideToolTip();
    }


    private void PressQualityTooltip(MessageArg _arg)
    {
        ShowToolTip(_arg.gameObject, StringTable.Get("Help_TooltipGraphic"));
    }

    private void ReleaseQualityTooltip()
    {
        HideToolTip();
    }

    private void PressSreenResolutionTooltip(MessageArg _arg)
    {
        ShowToolTip(_arg.gameObject, StringTable.Get("Help_Resolution"));
    }

    private void ReleaseSreenResolutionTooltip()
    {
        HideToolTip();
    }

    private void OnClickSreenSpeedTooltip(MessageArg _arg)
    {
        ShowToolTip(_arg.gameObject, StringTable.Get("Help_TooltipRes"));
    }

    private void OnClickSreenResolutionTooltip(MessageArg _arg)
    {
        ShowToolTip(_arg.gameObject, StringTable.Get("Help_Resolution"));
    }

    private void OnClickQualityTooltip(MessageArg _arg)
    {
        ShowToolTip(_arg.gameObject, StringTable.Get("Help_TooltipGraphic"));
    }

    private void OnClickCameraTooltip(MessageArg _arg)
    {
        ShowToolTip(_arg.gameObject, StringTable.Get("Help_TooltipCamera"));
    }

    /// <summary>
    /// Show is called on the tooltip holder before ShowTextOnly fills its text. HideToolTip only
    /// calls OffTooltip on the ToolTip component.
    /// </summary>
    private void ShowToolTip(GameObject gameObject, string message)
    {
        UIManager.Instance.ToolTip.Show();
        UIManager.Instance.ToolTip.obj.GetComponent<ToolTip>()
                 .ShowTextOnly(gameObject, message, false, true);
    }

    private void HideToolTip()
    {
        UIManager.Instance.ToolTip.obj.GetComponent<ToolTip>()
                 .OffTooltip();
    }

    #endregion Config02 GameSetting

    #region Config03 InfoSetting

    private void InitGameVer()
    {
        m_cDefaultObject.transform.FindChild("Info/Ver./Version").gameObject.GetComponent<UILabel>().text = GameInfo.GameVersion;
    }

    private void InitKaKaoMemberNum()
    {
    }

    /// <summary>
    /// Shows the incremental download entry only when both the bundle count and the total size
    /// still to download for the full package are non-zero.
    /// </summary>
    private void InitDownload()
    {
        int bundleCount = 0;
        long bundleSize = 0;

        AssetBundleManager.Instance.GetNeedsToDownloadInfo(AssetBundleManager.BundleGroup.Id.FullPackage, ref bundleCount, ref bundleSize);

        m_cDefaultObject.transform.FindChild("Info/Grid/IncrementalDownload").gameObject.SetActive((bundleCount != 0) && (bundleSize != 0));
    }

    /// <summary>
    /// Any non-null channel ID counts as a linked account; with none, the player is treated as a
    /// guest. Besides setting m_bGuestLogin, the result switches the logout sprite to "Button_F_0"
    /// for linked and "Button_F_1" for guest.
    /// </summary>
    private void setLogoutButton()
    {
        bool isConnectFaceBook = STPlayDraveLioHandler.Instance.GetChannelIDFacebook() != null;
        bool isConnectNaver = STPlayDraveLioHandler.Instance.GetChannelIDEveryFenreto() != null;
        bool isConnectGoogle = STPlayDraveLioHandler.Instance.GetChannelIDGooglePlus() != null;
        bool isConnectApple = STPlayDraveLioHandler.Instance.GetChannelIDAppleGameCenter() != null;

        if (isConnectFaceBook || isConnectNaver || isConnectGoogle || isConnectApple)
        {
            m_bGuestLogin = false;
            m_cDefaultObject.transform.FindChild("Info/Logout").gameObject.GetComponent<UISprite>().spriteName
                = "Button_F_0";
        }
        else
        {
            m_bGuestLogin = true;
            m_cDefaultObject.transform.FindChild("Info/Logout").gameObject.GetComponent<UISprite>().spriteName
                = "Button_F_1";
        }
    }

    private void ShowPolicyButton( bool show )
    {
        m_cDefaultObject.transform.FindChild( "Info/Grid/Policy" ).gameObject.SetActive( show );
    }

    /// <summary>
    /// Coupon button visibility follows the coupon content flag.
    /// </summary>
    private void InitCouponButton()
    {
        m_cDefaultObject.transform.FindChild( "Info/Coupon" ).gameObject.SetActive( GameClient.Contents_On_Off_Data.Contents_On_Off_Coupon );
    }

    /// <summary>
    /// Unlike InitDownload, this shows the entry whenever the size is non-zero, whatever the count.
    /// </summary>
    private void InitIncrementalDownloadButton()
    {
        int bundleCount = 0;
        long bundleSize = 0;

        AssetBundleManager.Instance.GetNeedsToDownloadInfo(AssetBundleManager.BundleGroup.Id.FullPackage, ref bundleCount, ref bundleSize);

        GameObject infoGrid = m_cDefaultObject.transform.FindChild("Info/Grid").gameObject;
        infoGrid.transform.FindChild("IncrementalDownload").gameObject.SetActive(bundleSize != 0);
    }

    /// <summary>
    /// Dispatches on substrings of the clicked object's name. The checks are separate ifs, not
    /// else-ifs, so a name containing several keywords runs every matching branch. Matching is
    /// case-sensitive, so "Logout" does not trigger the "OUT" withdrawal branch.
    /// </summary>
    private void OnClickInfoBtn(MessageArg _arg)
    {
        if (_arg.gameObject.name.Contains("Copy"))
        {
        }
        if (_arg.gameObject.name.Contains("ServiceCenter"))
        {
            NMUiView.ShowCustomerSupportView(NMCustomerSupportPage.Home, STPlayDraveLioHandler.Instance.OnShowCustomerSupportView);
        }
        if (_arg.gameObject.name.Contains("GameGuide"))
        {
            NMUiView.ShowCustomerSupportView(NMCustomerSupportPage.Guide, STPlayDraveLioHandler.Instance.OnShowCustomerSupportView);
        }
        if (_arg.gameObject.name.Contains("Notice"))
        {
            NMUiView.ShowNoticeView(NMNoticePage.Notice, STPlayDraveLioHandler.Instance.OnShowNoticeView);
        }
        if (_arg.gameObject.name.Contains("Hungry"))
        {
            OptionManager.Instance.HungryAppLink();
        }
        if (_arg.gameObject.name.Contains("Attendance"))
        {
            OptionManager.Instance.showAttendancePopup();
        }
        if (_arg.gameObject.name.Contains("Policy"))
        {
            OptionManager.Instance.GameManagepolicy();
        }
        if (_arg.gameObject.name.Contains("Cafe"))
        {
            OptionManager.Instance.CafeLink();
        }
        if (_arg.gameObject.name.Contains("Logout"))
        {
            // For a guest, confirming sends a player withdraw request and calls LogOut in its
            // callback without checking the response. A linked account only logs out.
            if (m_bGuestLogin)
            {
                MessageBox.Show(null, StringTable.Get("Msg_Guest_CannotLogout"), true, StringTable.Get("Confirm"), StringTable.Get("Cancel"),
                                () =>
                                {
                                    HttpGameServer.RequestPlayerWithDraw(
                                        useLoading: true,
                                        callback: (HttpGameServer.ProtocolPlayerWithDraw.Res res) => 
                                        {
                                            OptionManager.Instance.LogOut();
                                        });
                                }, null, MessageBox.PopupDepth.RefPrefab);
            }
            else
            {
                MessageBox.Show(null, StringTable.Get("Msg_Logout"), true, StringTable.Get("Confirm"), StringTable.Get("Cancel"), () => {
                    OptionManager.Instance.LogOut();
                }, null, MessageBox.PopupDepth.RefPrefab);
            }
        }
        if (_arg.gameObject.name.Contains("OUT"))
        {
            // Account connection info is refreshed before it is read. A guest sees a different
            // confirmation text, but confirming calls the same GameWithdrawal.
            DummyDataManager.Instance.setUserAccountConnectionInfo();
            GlobalEnums.eUserAccountConnectionInfo userConnectionInfo = DummyDataManager.Instance.getUserAccountConnectionInfo();

            string message = StringTable.Get("Popup_GameWithdrawal");

            if (userConnectionInfo == GlobalEnums.eUserAccountConnectionInfo.eGuest)
            {
                message = StringTable.Get("Msg_AskWithdrawal");
            }

            MessageBox.Show(StringTable.Get("Popup_GameWithdrawal_Ask"), message, true, StringTable.Get("Confirm"), StringTable.Get("Cancel"), () => {
                OptionManager.Instance.GameWithdrawal();
            }, null, MessageBox.PopupDepth.RefPrefab);
        }
        // Recomputes download needs at click time. When something is left, the download panel is
        // looked up under this component's parent transform, not under m_cDefaultObject; when
        // nothing is left, only a completion message is shown.
        if (_arg.gameObject.name.Contains("IncrementalDownload"))
        {
            int bundleCount = 0;
            long bundleSize = 0;

            AssetBundleManager.Instance.GetNeedsToDownloadInfo(AssetBundleManager.BundleGroup.Id.FullPackage, ref bundleCount, ref bundleSize);

            bool needsToDownload = (bundleCount != 0) && (bundleSize != 0);

            if (needsToDownload)
            {
                gameObject.transform.parent.FindChild("IncrementalDownload").gameObject.SetActive(true);
            }
            else
            {
                MessageBox.Show(StringTable.Get("Gmt_Title_Download_Complete"), StringTable.Get("Gmt_Dialog_Download_Complete"), true, () => { }, MessageBox.PopupDepth.RefPrefab);
            }
        }
        // WebToon is also opened as a child of this component's parent.
        if (_arg.gameObject.name.Contains("WebToon"))
        {
            Debug.Log("OnClickInfoBtn.ShowWebToon");
            gameObject.transform.parent.FindChild("WebToon").gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Opens the account connection popup through UIManager.
    /// </summary>
    public void OnClickCIDConnectionButton()
    {
        UIManager.Instance.showCID_connectionPopup();
    }

    //클릭시 연동 시작
    public void Click_Connect_FaceBook()
    {
        STPlayDraveLioHandler.Instance.ConnectToFacebook(null);
    }

    /// <summary>
    /// Each Click_Connect method starts linking through its matching handler call. callbackConnect
    /// then runs setLogoutButton again, so m_bGuestLogin and the logout sprite reflect the new
    /// link.
    /// </summary>
    public void Click_Connect_Naver()
    {
        STPlayDraveLioHandler.Instance.ConnectToEveryFenreto();
    }

    public void Click_Connect_Google()
    {
        STPlayDraveLioHandler.Instance.ConnectToGooglePlus();
    }
    public void Click_Connect_Apple()
    {
        STPlayDraveLioHandler.Instance.ConnectToAppleGameCenter();
    }

    //콜백 함수.
    public void callbackConnect()
    {
        setLogoutButton();
    }

    #endregion Config03 InfoSetting

    #region Config04 Sound

    /// <summary>
    /// Unlike the game-tab toggles, the sound toggles are rebuilt on every call, including each
    /// RefreshOutGame, and reselected from OptionManager.
    /// </summary>
    private void InitBGM(Transform sound)
    {
        m_cBGM = GetCustomToggleUiByNames(sound.FindChild("BGM"), CHILD_NAMES_HIGH_AND_LOW);
        m_cBGM.Select(GetSelectIndexByBool(OptionManager.Instance._isEnableBgm));
    }

    private void InitSoundEffect(Transform sound)
    {
        m_cSoundEffect = GetCustomToggleUiByNames(sound.FindChild("SoundEffect"), CHILD_NAMES_HIGH_AND_LOW);
        m_cSoundEffect.Select(GetSelectIndexByBool(OptionManager.Instance._isEnabledEffect));
    }

    /// <summary>
    /// Example: a name containing "Low" gives index 1, so enable is false; the toggle moves first,
    /// then SetBgmEnable(false) is called.
    /// </summary>
    private void OnClickBGM(MessageArg _arg)
    {
        string name = _arg.gameObject.name;

        int id = GetIndexByStringArray(name, CHILD_NAMES_HIGH_AND_LOW);
        if (id == -1) return;
        bool enable = GetBoolBySelectIndex(id);
        m_cBGM.Select(_arg.gameObject);
        OptionManager.Instance.SetBgmEnable(enable);
    }

    /// <summary>
    /// Same flow as OnClickBGM, with the value passed to SetEffectEnable.
    /// </summary>
    private void OnClickSoundEffect(MessageArg _arg)
    {
        string name = _arg.gameObject.name;

        int id = GetIndexByStringArray(name, CHILD_NAMES_HIGH_AND_LOW);
        if (id == -1) return;
        bool enable = GetBoolBySelectIndex(id);
        m_cSoundEffect.Select(_arg.gameObject);
        OptionManager.Instance.SetEffectEnable(enable);
    }

    #endregion Config04 Sound
}
