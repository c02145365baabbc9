// Stand-in for the platform SDK (sign-in, channel linking, push service, customer support and notice
// web views). It does not sign anyone in or show any web page: it keeps the player id, the linked
// channels and the push flag in memory and prints which page would open.
using System;
using UnityEngine;

public static class NMConfiguration
{
    public static string gameCode = "raven";

    public static string GetGameCode()
    {
        return gameCode;
    }
}

public enum NMCustomerSupportPage
{
    Home,
    Guide,
}

public enum NMNoticePage
{
    Notice,
}

public static class NMUiView
{
    public static void ShowCustomerSupportView(NMCustomerSupportPage page, Action callback)
    {
        Console.WriteLine("[NMUiView] customer support page: " + page);
        Debug.Log("NMUiView customer support " + page);
        if (callback != null)
            callback();
    }

    public static void ShowNoticeView(NMNoticePage page, Action callback)
    {
        Console.WriteLine("[NMUiView] notice page: " + page);
        Debug.Log("NMUiView notice " + page);
        if (callback != null)
            callback();
    }
}

public class STPlayDraveLioHandler
{
    public static readonly STPlayDraveLioHandler Instance = new STPlayDraveLioHandler();

    private string pid;
    private string facebook;
    private string everyFenreto;
    private string googlePlus;
    private string appleGameCenter;

    /// <summary>How many times the app was asked to restart.</summary>
    public int restartCount;

    /// <summary>The player id: made once and kept in the player settings.</summary>
    public string GetPID()
    {
        if (pid == null)
            pid = PlayerPrefs.GetString("STPlay_PID");
        if (pid.Length == 0)
        {
            pid = "pid-" + Guid.NewGuid().ToString("N").Substring(0, 12);
            PlayerPrefs.SetString("STPlay_PID", pid);
            PlayerPrefs.Save();
        }
        return pid;
    }

    public string GetChannelIDFacebook() { return facebook; }
    public string GetChannelIDEveryFenreto() { return everyFenreto; }
    public string GetChannelIDGooglePlus() { return googlePlus; }
    public string GetChannelIDAppleGameCenter() { return appleGameCenter; }

    public void ConnectToFacebook(Action callback)
    {
        facebook = "facebook-" + GetPID();
        Debug.Log("STPlayDraveLioHandler linked Facebook");
        if (callback != null)
            callback();
    }

    public void ConnectToEveryFenreto()
    {
        everyFenreto = "everyfenreto-" + GetPID();
        Debug.Log("STPlayDraveLioHandler linked EveryFenreto");
    }

    public void ConnectToGooglePlus()
    {
        googlePlus = "googleplus-" + GetPID();
        Debug.Log("STPlayDraveLioHandler linked GooglePlus");
    }

    public void ConnectToAppleGameCenter()
    {
        appleGameCenter = "gamecenter-" + GetPID();
        Debug.Log("STPlayDraveLioHandler linked AppleGameCenter");
    }

    /// <summary>Signs out: drops the player id and every linked channel.</summary>
    public void LogOut()
    {
        pid = facebook = everyFenreto = googlePlus = appleGameCenter = null;
        PlayerPrefs.SetString("STPlay_PID", string.Empty);
        Debug.Log("STPlayDraveLioHandler signed out");
    }

    public void Restart_App()
    {
        restartCount++;
        Console.WriteLine("[STPlayDraveLioHandler] restart app");
        Debug.Log("STPlayDraveLioHandler Restart_App");
    }

    public void OnShowCustomerSupportView()
    {
        Debug.Log("STPlayDraveLioHandler customer support view closed");
    }

    public void OnShowNoticeView()
    {
        Debug.Log("STPlayDraveLioHandler notice view closed");
    }
}

public class STPlayFenretoPushResult
{
    private readonly bool success;

    public STPlayFenretoPushResult(bool success)
    {
        this.success = success;
    }

    public bool IsSuccess()
    {
        return success;
    }
}

public class STPlayFenretoPushHandler
{
    public static readonly STPlayFenretoPushHandler Instance = new STPlayFenretoPushHandler();

    private bool usePushNotification = true;

    /// <summary>The registration id the push service gives this device.</summary>
    public string registrationID = "reg-" + Guid.NewGuid().ToString("N").Substring(0, 12);

    public void GetUsePushNotification(Action<STPlayFenretoPushResult, bool> callback)
    {
        callback(new STPlayFenretoPushResult(true), usePushNotification);
    }

    public void SetUsePushNotification(bool use, Action<STPlayFenretoPushResult> callback)
    {
        usePushNotification = use;
        callback(new STPlayFenretoPushResult(true));
    }
}
