// Stand-in for the device plug-in: network state, the device key and vibration (printed).
using System;
using UnityEngine;

public static class NativeUtils
{
    /// <summary>True unless a run or a test takes the device offline.</summary>
    public static bool internetConnected = true;

    public static int vibrateCount;

    private static string deviceKey;

    public static string UpdateNetworkState()
    {
        return internetConnected ? "WIFI" : "NONE";
    }

    /// <summary>Made once and kept in the player settings.</summary>
    public static string GetDeviceKey()
    {
        if (deviceKey == null)
            deviceKey = PlayerPrefs.GetString("NativeUtils_DeviceKey");
        if (deviceKey.Length == 0)
        {
            deviceKey = "device-" + Guid.NewGuid().ToString("N").Substring(0, 16);
            PlayerPrefs.SetString("NativeUtils_DeviceKey", deviceKey);
            PlayerPrefs.Save();
        }
        return deviceKey;
    }

    public static void Vibrate()
    {
        vibrateCount++;
        Console.WriteLine("[NativeUtils] vibrate");
        Debug.Log("NativeUtils Vibrate");
    }
}
