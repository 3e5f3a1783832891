/*
 * On awake, records itself as Instance and takes the user data from the part of
 * Application.srcValue after '?', passing it to SDK.ParseUser; the other methods forward web
 * callbacks to SDK.Execute.
 */
using System;
using UnityEngine;

///<summary> 
/// 网页直接SDK通知给游戏的方法
/// </summary>
public class SDKListenerWeb : MonoBehaviour
{
    private static SDKListenerWeb _instance;
    public static SDKListenerWeb Instance
    {
        get { return _instance; }
    }

    void Awake()
    {
        _instance = this;
        GetUserInfo();
    }

    void GetUserInfo()
    {
        string srcValue = Application.srcValue;
        UnityEngine.Debug.Log("srcValue: " + srcValue);
        // Exactly one '?' is required: "page?abc" yields "abc", while no '?' or a second one logs
        // an error and skips parsing.
        string[] srcValueSplit = srcValue.Split('?');
        if (2 != srcValueSplit.Length)
        {
            UnityEngine.Debug.LogError("2 != srcValueSplit.Length");
            return;
        }

        string userData = srcValueSplit[1];
        if (!string.IsNullOrEmpty(userData))
        {
            SDK.ParseUser(userData);
        }
    }
    
    //科大讯飞 听写回调
    void IflytekTalkCallBack(string text)
    {
        SDK.Execute(SDKEnum.OnIflytekTalkCallBack, text);
    }

    void IflytekEndTalk(string text)
    {
        SDK.Execute(SDKEnum.OnIflytekEndTalk, text);
    }

    //服务器返回全局的录音数据
    void GetSpeakerAudioData(string str)
    {
        SDK.Execute(SDKEnum.getSpeakerAudioData, str);
    }

    void returnAmrData(string receiveData)
    {
        SDK.Execute(SDKEnum.OnAmrDataReturn, receiveData);
    }
}
