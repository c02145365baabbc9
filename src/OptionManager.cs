using UnityEngine;

/// <summary>
/// The player's options, kept in PlayerPrefs: every read goes to PlayerPrefs, so a reopened
/// settings screen shows what was chosen last. PlayerPrefs are written to disk when the settings
/// screen closes. It also runs the account and link actions of the settings screen's Info tab.
/// </summary>
public class OptionManager
{
    private const string KEY_VIBRATION          = "Option_Vibration";
    private const string KEY_MACRO_VIBRATION    = "Option_MacroVibration";
    private const string KEY_CUBE_PUSH          = "Option_CubePush";
    private const string KEY_TICKET_PUSH        = "Option_TicketPush";
    private const string KEY_NOTICE_PUSH        = "Option_NoticePush";
    private const string KEY_SCREEN_SPEED       = "Option_ScreenSpeed";
    private const string KEY_SCREEN_RESOLUTION  = "Option_ScreenResolution";
    private const string KEY_CAMERA             = "Option_Camera";
    private const string KEY_POWER_SAVING       = "Option_PowerSaving";
    private const string KEY_SHOW_PICTURE       = "Option_ShowPicture";
    private const string KEY_SLEEP_TIMEOUT      = "Option_SleepTimeout";
    private const string KEY_BGM                = "Option_Bgm";
    private const string KEY_EFFECT             = "Option_Effect";

    private static OptionManager instance;

    public static OptionManager Instance
    {
        get
        {
            if (instance == null)
                instance = new OptionManager();
            return instance;
        }
    }

    #region Stored options

    public bool vibration
    {
        get { return GetBool(KEY_VIBRATION); }
        set { SetBool(KEY_VIBRATION, value); }
    }

    public bool macroVibration
    {
        get { return GetBool(KEY_MACRO_VIBRATION); }
        set { SetBool(KEY_MACRO_VIBRATION, value); }
    }

    public bool cubePush
    {
        get { return GetBool(KEY_CUBE_PUSH); }
        set { SetBool(KEY_CUBE_PUSH, value); }
    }

    public bool ticketPush
    {
        get { return GetBool(KEY_TICKET_PUSH); }
        set { SetBool(KEY_TICKET_PUSH, value); }
    }

    /// <summary>
    /// The push server's notice flag, as last read from it.
    /// </summary>
    public bool noticePush
    {
        get { return GetBool(KEY_NOTICE_PUSH); }
        set { SetBool(KEY_NOTICE_PUSH, value); }
    }

    /// <summary>0 High, 1 Medium, 2 Low.</summary>
    public int _iScreenSpeed
    {
        get { return PlayerPrefs.GetInt(KEY_SCREEN_SPEED, 0); }
    }

    /// <summary>0 High, 1 Medium, 2 Low.</summary>
    public int _iScreenResolution
    {
        get { return PlayerPrefs.GetInt(KEY_SCREEN_RESOLUTION, 0); }
    }

    public bool _isPowerSaving
    {
        get { return GetBool(KEY_POWER_SAVING); }
    }

    public bool _isShowPicture
    {
        get { return GetBool(KEY_SHOW_PICTURE); }
    }

    /// <summary>
    /// KaKao alerts are off by policy: the settings screen's KaKao row stores nothing.
    /// </summary>
    public bool _isEnableKaKaoAlert = false;

    public bool _isSleepTimeout
    {
        get { return GetBool(KEY_SLEEP_TIMEOUT); }
    }

    public bool _isEnableBgm
    {
        get { return GetBool(KEY_BGM); }
    }

    public bool _isEnabledEffect
    {
        get { return GetBool(KEY_EFFECT); }
    }

    /// <summary>
    /// Effect sounds, dialogue voices among them, play only while this is on.
    /// </summary>
    public bool IsEnableEffectSound
    {
        get { return GetBool(KEY_EFFECT); }
    }

    /// <summary>0 Auto, 1 Short, 2 Middle, 3 Long.</summary>
    public int GetIntCameraOption()
    {
        return PlayerPrefs.GetInt(KEY_CAMERA, 0);
    }

    public void SetCameraDirection(int option)
    {
        PlayerPrefs.SetInt(KEY_CAMERA, option);
    }

    public void SetScreenSpeed(int id)
    {
        PlayerPrefs.SetInt(KEY_SCREEN_SPEED, id);
    }

    public void SetScreenResolution(int id)
    {
        PlayerPrefs.SetInt(KEY_SCREEN_RESOLUTION, id);
    }

    public void SetPowerSaving(bool enable)
    {
        SetBool(KEY_POWER_SAVING, enable);
    }

    public void SetShowPicture(bool enable)
    {
        SetBool(KEY_SHOW_PICTURE, enable);
    }

    public void SetSleepTimeout(bool enable)
    {
        SetBool(KEY_SLEEP_TIMEOUT, enable);
    }

    public void SetBgmEnable(bool enable)
    {
        SetBool(KEY_BGM, enable);
    }

    public void SetEffectEnable(bool enable)
    {
        SetBool(KEY_EFFECT, enable);
    }

    /// <summary>Options are on until the player turns them off.</summary>
    private static bool GetBool(string key)
    {
        return PlayerPrefs.GetInt(key, 1) == 1;
    }

    private static void SetBool(string key, bool value)
    {
        PlayerPrefs.SetInt(key, value ? 1 : 0);
    }

    #endregion Stored options

    #region Push

    /// <summary>
    /// Sends the stored flags to the push server: ticket pushes are game pushes.
    /// </summary>
    public void SetTicketPush()
    {
        SendPushAllow();
    }

    /// <summary>
    /// Sends the stored flags to the push server: cube pushes are game pushes.
    /// </summary>
    public void SetCubePush()
    {
        SendPushAllow();
    }

    /// <summary>
    /// The push server knows notice, game and night notice pushes. Game pushes stay allowed while
    /// ticket or cube pushes are on; the screen has no night switch, so night notices follow notice
    /// pushes.
    /// </summary>
    private void SendPushAllow()
    {
        bool allowGamePush = ticketPush || cubePush;
        GameClient.fenretoPush.RequestSetPushAllow(noticePush, allowGamePush, noticePush, res =>
        {
            Debug.Log("[OptionManager] game push " + allowGamePush + " sent: " + (res != null && res.success));
        });
    }

    #endregion Push

    #region Account and links

    /// <summary>
    /// Signs the player out and restarts the game at its sign-in.
    /// </summary>
    public void LogOut()
    {
        STPlayDraveLioHandler.Instance.LogOut();
        STPlayDraveLioHandler.Instance.Restart_App();
    }

    /// <summary>
    /// Withdraws the account on the game server; once the server has withdrawn it, signs out. A
    /// failed request leaves the player signed in.
    /// </summary>
    public void GameWithdrawal()
    {
        HttpGameServer.RequestPlayerWithDraw(true, res =>
        {
            if (res == null || res.resultCode != 0)
            {
                Debug.LogError("[OptionManager] withdrawal failed");
                return;
            }
            LogOut();
        });
    }

    public void GameManagepolicy()
    {
        Application.OpenURL(GameClient.Instance.settings.policyURL);
    }

    public void CafeLink()
    {
        Application.OpenURL(GameClient.Instance.settings.cafeURL);
    }

    public void HungryAppLink()
    {
        Application.OpenURL(GameClient.Instance.settings.hungryAppURL);
    }

    public void showAttendancePopup()
    {
        UIManager.Instance.Attendance.Show(true);
    }

    #endregion Account and links
}
