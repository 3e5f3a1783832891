/*
 * Reports error and performance events through one lazily created instance. Each call logs the
 * code and text. When apiUrl is set, the code, the text and the public device, account and server
 * fields are serialized into a JSON body and POSTed. A coroutine on Driver waits for the reply, so
 * Driver must exist and be active, and a failed send is only logged as a warning under code
 * sendApmFailed_1202. The public fields are read at the moment of each send, so they need to be
 * filled before reporting.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

//性能与错误上报(APM): 上报内容以json POST到apiUrl, apiUrl为空时只写日志
public class APM
{
    //游戏层使用的错误码(数值同APMCode)
    public enum Code
    {
        NetworkError_Http = APMCode.downloadServerlistFailed_1102,
    }

    static APM _inst;
    public static APM Inst
    {
        get
        {
            if (_inst == null)
            {
                _inst = new APM();
            }
            return _inst;
        }
    }

    /// <summary>
    /// An empty value means log only, because DoSend returns right after Debug.Log.
    /// </summary>
    public string apiUrl = "";
    public string device = "";
    public string os = "";
    public string os_version = "";
    public string did = "";
    public string device_name = "";
    public string Mno = "";
    public int f_code = 0;
    public string channel = "";
    public string game_version = "";
    public string uid = "";
    public int server_id = 0;

    public static void Send(APMCode code, string content)
    {
        Inst.DoSend(code, content);
    }

    void DoSend(APMCode code, string content)
    {
        Debug.Log(string.Format("APM {0}: {1}", (int)code, content));
        if (string.IsNullOrEmpty(apiUrl))
        {
            return;
        }

        // These keys are the JSON field names sent to the server, and the int fields stay numbers
        // in the JSON.
        Dictionary<string, object> dic = new Dictionary<string, object>();
        dic["code"] = (int)code;
        dic["content"] = content;
        dic["device"] = device;
        dic["os"] = os;
        dic["os_version"] = os_version;
        dic["did"] = did;
        dic["device_name"] = device_name;
        dic["Mno"] = Mno;
        dic["f_code"] = f_code;
        dic["channel"] = channel;
        dic["game_version"] = game_version;
        dic["uid"] = uid;
        dic["server_id"] = server_id;
        // The body is the MiniJSON text encoded as UTF-8.
        byte[] data = Encoding.UTF8.GetBytes(MiniJSON.Json.Serialize(dic));

        Dictionary<string, string> headers = new Dictionary<string, string>();
        headers["Content-Type"] = "application/json";
        // Giving WWW a body and headers makes it a POST, and the request starts as soon as it is
        // constructed.
        WWW w = new WWW(apiUrl, data, headers);
        // Without an active Driver no coroutine waits on the request, so its error is never
        // checked.
        if (null != Driver.Instance && Driver.Instance.isActiveAndEnabled)
        {
            Driver.Instance.StartCoroutine(SendCo(w));
        }
    }

    IEnumerator SendCo(WWW w)
    {
        // Yielding a WWW resumes once the request has finished, whether it succeeded or failed.
        yield return w;
        if (w.error != null)
        {
            Debug.LogWarning(string.Format("APM send failed({0}): {1}", (int)APMCode.sendApmFailed_1202, w.error));
        }
        // The request is disposed only after its error has been read.
        w.Dispose();
    }
}
