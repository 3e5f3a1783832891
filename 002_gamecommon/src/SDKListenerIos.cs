/*
 * Receives native SDK callbacks on a scene object and turns each into either an SDK.Execute call
 * with the matching SDKEnum or an EventManager event, passing the string argument through. The
 * static Instance points to the last object whose Awake ran. Login and logout update the SDK's
 * account state before handlers are notified, and the activity callback maps a numeric lifecycle
 * index to its SDKEnum.
 */
using UnityEngine;

/// <summary>
/// 原生层将SDK的一些状态转发到这里给游戏发送消息。
/// </summary>
public class SDKListenerIos : MonoBehaviour
{
    private static SDKListenerIos _inst;
    public static SDKListenerIos Instance
    {
        get
        {
            return _inst;
        }
    }

    void Awake()
    {
        // Instance stays null until an SDKListenerIos has awoken, and a later Awake replaces it.
        _inst = this;
    }

    /// <summary>
    /// SDK登陆通知
    /// </summary>
    /// <param name="msg"></param>
    void OnLogin(string msg)
    {
        // Parsing first lets OnLogin handlers read the account already filled in.
        SDK.ParseUser(msg);
        SDK.Execute(SDKEnum.OnLogin, msg);
    }

    /// <summary>
    /// SDK登陆返回错误
    /// </summary>
    /// <param name="msg"></param>
    void OnLoginError(string msg)
    {
        SDK.Execute(SDKEnum.OnLoginError, msg);
    }

    /// <summary>
    /// SDK取消登陆
    /// </summary>
    /// <param name="msg"></param>
    void OnCancelLogin(string msg)
    {
        SDK.Execute(SDKEnum.OnCancelLogin, msg);
    }

    /// <summary>
    /// SDK注销
    /// </summary>
    /// <param name="msg"></param>
    void OnLoginOut(string msg)
    {
        // Account data and the login flag are cleared before OnLoginOut runs, which SDKControl
        // handles by closing the connection and showing login.
        SDK.ClearAccountData();
        SDK.isSDKLogin = false;
        SDK.Execute(SDKEnum.OnLoginOut, msg);

    }

    /// <summary>
    /// 注销错误
    /// </summary>
    /// <param name="msg"></param>
    void OnLoginOutError(string msg)
    {

    }

    /// <summary>
    /// 切换账号
    /// </summary>
    /// <param name="msg"></param>
    void SwitchUser(string msg)
    {
        // Executes no SDKEnum itself; it asks the SDK to switch user through SDKControl.
        SDKControl.SwitchUser();
    }

    /// <summary>
    /// 科大语音听写插件 结束说话回调
    /// </summary>
    void EndTalk()
    {
        // Same enum as IflytekEndTalk, but with a null argument.
        SDK.Execute(SDKEnum.OnIflytekEndTalk, null);
    }

    /// <summary>
    /// 科大语音回调
    /// </summary>
    /// <param name="text"></param>
    void IflytekTalkCallBack(string text)
    {
        SDK.Execute(SDKEnum.OnIflytekTalkCallBack, text);
    }

    void IflytekEndTalk(string text)
    {
        SDK.Execute(SDKEnum.OnIflytekEndTalk, text);
    }

    void OnActivity(string index)
    {
        // int.Parse throws on a non-numeric index, and values outside 0 to 7 are ignored. Example:
        // "4" executes OnActivityPause.
        int i = int.Parse(index);
        switch (i)
        {
            case 0:
                SDK.Execute(SDKEnum.OnActivityNew, null);
                break;
            case 1:
                SDK.Execute(SDKEnum.OnActivityStart, null);
                break;
            case 2:
                SDK.Execute(SDKEnum.OnActivityResume, null);
                break;
            case 3:
                SDK.Execute(SDKEnum.OnActivityStop, null);
                break;
            case 4:
                SDK.Execute(SDKEnum.OnActivityPause, null);
                break;
            case 5:
                SDK.Execute(SDKEnum.OnActivityRestart, null);
                break;
            case 6:
                SDK.Execute(SDKEnum.OnActivityDestroy, null);
                break;
            case 7:
                SDK.Execute(SDKEnum.OnActivityResult, null);
                break;
        }
    }

    /// <summary>
    /// 电池状态改变回调
    /// </summary>
    /// <param name="msg"></param>
    void OnBatteryChange(string msg)
    {
        SDK.Execute(SDKEnum.BatteryChange, msg);
    }

    void OnRecordSaved(string path)
    {
        // The saved path is not passed on; listeners only learn that saving finished.
        UnityEngine.Debug.Log(string.Format("压缩done"));
        EventManager.Send(EventEnum.OnSingSaveFileReturn);
    }


    void OnPhotoError(string msg)
    {
        SDK.Execute(SDKEnum.OnPhotoError, msg);
    }

    void OnSaveImageSuccess(string msg)
    {
        SDK.Execute(SDKEnum.OnPhotoSave, msg);
    }

    public void OnLocationReturn(string location)
    {
        // A null or empty location shows a tip and is not forwarded, so OnLocationReturn handlers
        // get a non-empty string.
        if (string.IsNullOrEmpty(location))
        {
            Debug.Log(LanguageManager.GetWord(1001591));
            QuickTips.ShowMsg(LanguageManager.GetWord(1001591));
            return;
        }
        Debug.Log("定位结果：" + location);
        SDK.Execute(SDKEnum.OnLocationReturn, location);
    }

    public void OnSelectImage(string imgs)
    {
        // Goes straight to PhotoUtil rather than through SDK.Execute.
        PhotoUtil.OnSelectPhoto(imgs);
    }

    public void OnCreateHeadIcon()
    {
        SDK.Execute(SDKEnum.OnCropImgReturn, null);
    }
    public void OnTakePhotoReturn(string path)
    {
        SDK.Execute(SDKEnum.OnTakePhotoReturn, path);
    }

    public void OnImgScaleCompressReturn(string path)
    {
        SDK.Execute(SDKEnum.OnImgScaleCompressReturn, path);
    }
    public void OpenKeyboard(string keyboardHeight)
    {
        // Keyboard heights and input text arrive as strings and are passed on unparsed.
        EventManager.Send(EventEnum.OnOpenKeyboard, keyboardHeight);
    }

    public void CloseKeyboard(string content)
    {
        EventManager.Send(EventEnum.OnCloseKeyboard, content);
    }

    public void GotKeyboardHeight(string keyboardHeight)
    {
        EventManager.Send(EventEnum.OnGotGotKeyboardHeight, keyboardHeight);
    }

    public void CommitInput(string content)
    {
        EventManager.Send(EventEnum.OnHalfInputCommitInput, content);
    }
    #region share callback
    public void OnShareFaild(string shareTo)
    {
    }
    public void OnShareSuccess(string shareTo)
    {
        EventManager.Send(EventEnum.OnShareSuccess, shareTo);
    }
    public void OnShareInfoUpdate(string info)
    {
        EventManager.Send(EventEnum.OnShareInfoUpdate, info);
    }

    public void OnShareInfoError(string msg)
    {
    }

    #endregion share callback
}
