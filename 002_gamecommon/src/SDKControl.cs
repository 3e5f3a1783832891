/*
 * Binds the platform SDK's lifecycle and account callbacks to game reactions: account logout or
 * switch closes an open TCP connection and returns to the login screen, pause and resume become
 * game events, and quit ends the application. Init must run for any of these handlers to be
 * registered. The static SwitchUser and LogOut pass straight to the SDK, and the battery and
 * signal handlers turn raw SDK strings into tip messages.
 */
using System;
using UnityEngine;

public class SDKControl : ControlBase
{
    public bool isSwitching = false;
    #region SDK
    /// <summary>
    /// SDK只能在主线程调用，不然SDK没有初始化（UI线程对Unity不安全）
    /// </summary>
    public static void SwitchUser()
    {
        SDK.SwitchUser();
    }

    public static void LogOut()
    {
        SDK.Logout();
    }

    /// <summary>
    /// 根据平台具体的相关操作
    /// </summary>
    public override void Init()
    {
        SDK.Regist(SDKEnum.OnQuitGame, OnQuitGame);
        SDK.Regist(SDKEnum.OnActivityPause, OnActivityPause);
        SDK.Regist(SDKEnum.OnActivityResume, OnActivityResume);
        SDK.Regist(SDKEnum.OnActivityDestroy, OnActivityDestroy);
        SDK.Regist(SDKEnum.OnSwitchUser, OnSwitchUser);
        SDK.Regist(SDKEnum.OnLoginOut, OnLoginOut);
        SDK.Regist(SDKEnum.SupportMethod, OnSupportMethod);
    }

    /// <summary>
    /// 注销原来的账号进行切换账号，此时已经在Login界面
    /// </summary>
    /// <param name="msg"></param>
    void OnLoginOut(string msg)
    {
        QuickTips.ShowMsg(LanguageManager.GetWord(1002321));
        if (NetManager.TcpClient.State == BaseConnector.CS_CONNECTED)
        {
            NetManager.CloseConnect(BaseConnector.RS_NORMAL);
        }
        EventManager.Send(EventEnum.showLogin);
    }

    /// <summary>
    /// 切换账号
    /// </summary>
    /// <param name="msg"></param>
    void OnSwitchUser(string msg)
    {
        QuickTips.ShowMsg(LanguageManager.GetWord(1002322));
        if (NetManager.TcpClient.State == BaseConnector.CS_CONNECTED)
        {
            NetManager.CloseConnect(BaseConnector.RS_NORMAL);
        }
        EventManager.Send(EventEnum.showLogin);
    }

    public override void Update()
    {
        base.Update();
    }

    void OnQuitGame(string msg)
    {
        // The quit time is logged before Application.Quit ends the game.
        Log.LogNormal(LanguageManager.GetWord(1002323) + DateTime.Now);
        Application.Quit();
    }

    void OnActivityPause(string msg)
    {
        Log.LogNormal(LanguageManager.GetWord(1002324) + DateTime.Now);
        // Pause and resume reach game code only through the OnGamePause and OnGameResume events.
        EventManager.Send(EventEnum.OnGamePause);
    }

    void OnActivityResume(string msg)
    {
        QuickTips.ShowMsg(LanguageManager.GetWord(1002325));
        Log.LogNormal(LanguageManager.GetWord(1002326) + DateTime.Now);
        EventManager.Send(EventEnum.OnGameResume);
    }

    void OnActivityDestroy(string msg)
    {
        Log.LogNormal(LanguageManager.GetWord(1002327) + DateTime.Now);
    }

    void OnSupportMethod(string msg)
    {
        Log.LogNormal(msg);
    }

    /// <summary>
    /// Expects msg split by PluginSDK.SeparatorChar into at least four fields; fewer throws when
    /// indexing. Field 0 from 0 to 4 picks a status word and any other value adds none; fields 1 to
    /// 3 are appended after their labels.
    /// </summary>
    void OnBatteryChange(string msg)
    {
        string battery = string.Empty;
        string[] batteryInfo = msg.Split(PluginSDK.SeparatorChar);
        switch (batteryInfo[0])
        {
            case "0":
                battery += LanguageManager.GetWord(1000201); break;
            case "1":
                battery += LanguageManager.GetWord(1002328); break;
            case "2":
                battery += LanguageManager.GetWord(1002329); break;
            case "3":
                battery += LanguageManager.GetWord(1002330); break;
            case "4":
                battery += LanguageManager.GetWord(1002331); break;
        }
        battery += LanguageManager.GetWord(1002332) + batteryInfo[1];
        battery += LanguageManager.GetWord(1002333) + batteryInfo[2];
        battery += LanguageManager.GetWord(1002334) + batteryInfo[3];

        QuickTips.ShowMsg(LanguageManager.GetWord(1002335) + battery);
        Log.LogNormal(LanguageManager.GetWord(1002335) + battery);
    }

    void OnSignalChange(string msg)
    {
        // Treats the input as a signal level and derives dbm as -113 + 2 × level. Branches are
        // tried top down: level 10 gives -93 and lands in Good (8 to 11); 2 or less is Unknown, 20
        // and up Best, 3 and 4 Poor.
        int signal = StringUtil.Str2Int(msg);
        int dbm = -113 + 2 * signal;
        NetSignalEnum netType = NetSignalEnum.Unknown;
        if (signal <= 2 || dbm == 99)
        {
            netType = NetSignalEnum.Unknown;
        }
        else if (signal >= 20)
        {
            netType = NetSignalEnum.Best;
        }
        else if (signal >= 12)
        {
            netType = NetSignalEnum.Great;
        }
        else if (signal >= 8)
        {
            netType = NetSignalEnum.Good;
        }
        else if (signal >= 5)
        {
            netType = NetSignalEnum.Normal;
        }
        else
        {
            netType = NetSignalEnum.Poor;
        }
        QuickTips.ShowMsg(LanguageManager.GetWord(1002336) + netType);
    }

    void Test()
    {
        // Random.Range with ints excludes the upper bound, so the new brightness is 0 to 254;
        // current values are shown before the SDK is asked to set it.
        int brightness = UnityEngine.Random.Range(0, 255);
        QuickTips.ShowMsg(LanguageManager.GetWord(1002337) + SDK.Call<int>("getNetworkType"));
        QuickTips.ShowMsg(SDK.Call<int>("getBrightnessMode"));
        QuickTips.ShowMsg(LanguageManager.GetWord(1002338) + SDK.Call<int>("getBrightness") + LanguageManager.GetWord(1002339) + brightness);
        SDK.Call("setBrightness", brightness.ToString());
    }
    #endregion SDK
}
