/*
 * Provides one lazily created instance that holds coroutines for uploading and downloading voice,
 * image and text data with Unity's WWW class, plus a small on-disk cache of received voice files.
 * Each coroutine waits on its request by yielding it, so it has to be run by a coroutine runner
 * such as StartCoroutine. Results go back through callbacks, where null, an empty string or the
 * original input stands for failure, depending on the method. Failures usually store the error in
 * m_info, log it and show a localized tip through LanguageManager.GetWord. Received voice files
 * live under the Receive folder, and _voiceNameList keeps them oldest first, capped at
 * MAX_VOICE_COUNT.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;
using Object = UnityEngine.Object;

public class HttpManager
{
    /// <summary>
    /// Cap on cached voice files, enforced by DeleteLocalVoiceData and OnGameStartup.
    /// </summary>
    private const int MAX_VOICE_COUNT = 50;
    public Texture2D m_uploadImage;
    public Texture2D m_downloadTexture;
    public AudioClip m_downloadClip;

    /// <summary>
    /// Holds the last error text, or the response text after some successful requests; the logging
    /// lines read it right after it is set.
    /// </summary>
    private string m_info = "Nothing";
    private static HttpManager _instance;

    public static HttpManager Instance
    {
        get
        {
            if (_instance == null)
                _instance = new HttpManager();
            return _instance;
        }
    }
    //==============请求地址==============
    //Post< 测试提交 >
    public string postVoiceAddress = "http://203.0.113.54:8081/voiceup";
    //Post< 测试提交唱歌 > 
    public string postSingVoiceAddress = "http://203.0.113.54:8081/voiceup";
    //Get< 测试获取录音 >
    public string getVoiceAddress = "http://203.0.113.54:8081/voicedown?voicename=";
    public List<string> velvirelQQcloudWebURL = new List<string>()
    {
        "http://qcloud.game.example/index.html",
        "http://qcloud.game.example/login.html",
        "http://qcloud.game.example/fight.html"
    };
    /// <summary>
    /// Set to a random six-character name by OnGameStartup and sent as account_name by
    /// IRandomRequestWebServer.
    /// </summary>
    public string accountName = "";

    /// <summary>
    /// Full paths of cached voice files, with the oldest at index 0.
    /// </summary>
    private List<string> _voiceNameList = new List<string>();
    /// <summary>
    /// Action names that IRandomRequestWebServer picks from at random.
    /// </summary>
    private List<string> actionList = new List<string>()
    {
        "Login",
        "GetTask",
        "CreateRole",
        "SelectServer",
        "Fight",
        "TaskFinish"
    };

    public string OutDir
    {
        get
        {
            return Application.persistentDataPath + "/UnityVoice/";
        }
    }

    public string Receive
    {
        get
        {
            // Resolves to persistentDataPath/UnityVoice/Receive; IGetVoice adds its own slash
            // before file names.
            return OutDir + "Receive";
        }
    }

    /// <summary>
    /// Evicts the oldest entries until fewer than MAX_VOICE_COUNT remain, making room for one more.
    /// With 50 entries it deletes one, and the caller's Add brings the count back to 50. A file
    /// that is already gone is simply dropped from the list.
    /// </summary>
    public void DeleteLocalVoiceData()
    {
        while (_voiceNameList.Count >= MAX_VOICE_COUNT)
        {
            string path = _voiceNameList[0];
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            _voiceNameList.RemoveAt(0);
        }
    }

    /// <summary>
    /// Rebuilds the cache list from the Receive folder, sorted by creation time so index 0 is the
    /// oldest, trims it to MAX_VOICE_COUNT, then picks a random account name. Entries are appended
    /// to whatever the list already holds.
    /// </summary>
    public void OnGameStartup()
    {
        List<FileInfo> fileInfoList = null;
        string dir = Receive;
        if (Directory.Exists(dir))
        {
            DirectoryInfo direction = new DirectoryInfo(dir);
            FileInfo[] files = direction.GetFiles();
            fileInfoList = new List<FileInfo>(files);
            fileInfoList.Sort((fi0, fi1) =>
            {
                return fi0.CreationTime.CompareTo(fi1.CreationTime);
            });
        }
        if (null != fileInfoList)
        {
            for (int i = 0; i < fileInfoList.Count; i++)
            {
                _voiceNameList.Add(fileInfoList[i].FullName);
            }
        }

        // Unlike DeleteLocalVoiceData, this keeps up to 50 entries, since nothing is about to be
        // added.
        while (_voiceNameList.Count > MAX_VOICE_COUNT)
        {
            string path = _voiceNameList[0];
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            _voiceNameList.RemoveAt(0);
        }

        char[] randomChars = new char[6];
        for (int i = 0; i < 6; ++i)
        {
            // The int overload of Random.Range excludes its upper bound, so each char code falls
            // between 65 and 121.
            int v = UnityEngine.Random.Range(65, 122);
            char ch = (char)v;
            randomChars[i] = ch;
        }
        accountName = string.Copy(new string(randomChars));
    }

    //=============================== PUT ============================
    public IEnumerator TestPostData(byte[] data, string fieldName, string fileFullName)
    {
        // Posts data under fieldName to a fixed upload address and only logs a failure; nothing is
        // reported back to the caller.
        WWWForm form = new WWWForm();
        form.AddBinaryData(fieldName, data, fileFullName, "application/octet-stream");
        WWW www = new WWW("http://203.0.113.54:8081/voiceup", form);

        yield return www;
        if (www.error != null)
        {
            Log.LogNormal("post file failed, file name : " + fileFullName);
        }
        www.Dispose();
    }

    /// <summary>
    /// Uploads under the "voice" field to postSingVoiceAddress. The callback gets imgName on
    /// success or an empty string on failure.
    /// </summary>
    public IEnumerator PostImg(byte[] imgData, string imgName, Action<string> callback)
    {
        WWWForm form = new WWWForm();
        form.AddBinaryData("voice", imgData, imgName, "application/octet-stream");
        WWW www = new WWW(postSingVoiceAddress, form);
        yield return www;
        if (www.error != null)
        {
            m_info = www.error;
            www.Dispose();
            QuickTips.ShowMsg(LanguageManager.GetWord(1002310));
            Log.LogError("post data error:" + m_info);
            if (null != callback)
            {
                callback(string.Empty);
            }
        }
        else
        {
            if (null != callback)
            {
                callback(imgName);
            }
            www.Dispose();
        }
    }

    public IEnumerator PostImgInfo(ImgUploadInfo info, string imgName, Action<ImgUploadInfo> callback)
    {
        WWWForm form = new WWWForm();
        form.AddBinaryData("voice", info.uploadData, imgName, "application/octet-stream");
        WWW www = new WWW(postSingVoiceAddress, form);
        // The request is handed to info before waiting, so whoever holds info can reach it while
        // it is in flight. The result is stored on info only when a callback is given.
        info.SetW3(www);
        yield return www;
        if (www.error != null)
        {
            m_info = www.error;
            www.Dispose();
            QuickTips.ShowMsg(LanguageManager.GetWord(1000319));
            Log.LogError("post data error:" + m_info);
            if (null != callback)
            {
                info.SetResult("");
                callback(info);
            }
        }
        else
        {
            if (null != callback)
            {
                info.SetResult(imgName);
                callback(info);
            }
            www.Dispose();
        }
    }



    /// <summary>
    /// Downloads getVoiceAddress followed by imgName, and the callback gets the body bytes. It gets
    /// null on failure, and also when no address is configured, in which case no request is made.
    /// </summary>
    public IEnumerator GetImg(string imgName, Action<byte[]> callback)
    {
        if (string.IsNullOrEmpty(getVoiceAddress))
        {
            if (null != callback)
            {
                callback(null);
            }
            yield break;
        }

        string wwwPath = getVoiceAddress + imgName;

        WWW www = new WWW(wwwPath);
        yield return www;
        if (www.error != null)
        {
            Debug.LogError(www.error);
            www.Dispose();
            QuickTips.ShowMsg(LanguageManager.GetWord(1002311));
            if (null != callback)
            {
                callback(null);
            }
        }
        else
        {
            if (null != callback)
            {
                callback(www.bytes);
            }
            www.Dispose();
        }
    }


    public IEnumerator PostSingVoice(byte[] voiceData, string voiceName, Action<string> callback)
    {

        WWWForm form = new WWWForm();
        // The ".amr" suffix is added to the uploaded file name, and GetVoice appends the same
        // suffix when fetching the file back.
        form.AddBinaryData("voice", voiceData, voiceName + ".amr", "application/octet-stream");
        WWW www = new WWW(postSingVoiceAddress, form);
        yield return www;
        if (www.error != null)
        {
            m_info = www.error;
            www.Dispose();
            QuickTips.ShowMsg(LanguageManager.GetWord(1002310));
            Log.LogError("post data error:" + m_info);
            if (null != callback)
            {
                callback(string.Empty);
            }
        }
        else
        {
            if (null != callback)
            {
                callback(voiceName);
            }
            www.Dispose();
        }
    }

    /// <summary>
    /// Uploads under the name voiceID + "wavaudio" + Define.EXTENSION_VOICE, which is the name
    /// IGetVoice downloads. The callback runs with null only on success; a failure is just logged.
    /// </summary>
    public IEnumerator IPostVoice(byte[] voiceData, string voiceID, Action<object> callback = null)
    {
        WWWForm form = new WWWForm();
        form.AddBinaryData("voice", voiceData, voiceID + "wavaudio" + Define.EXTENSION_VOICE, "application/octet-stream");
        WWW www = new WWW(postVoiceAddress, form);

        yield return www;
        if (www.error != null)
        {
            m_info = www.error;
            www.Dispose();
            Log.LogError("post data error:" + m_info);
        }
        else
        {
            if (null != callback)
            {
                callback(null);
            }
            www.Dispose();
        }
    }

    /// <summary>
    /// Posts url to creatorUrl. The callback gets the response text on success, or the original url
    /// on failure, so the caller still has a link to use; GetUrlFromJson can pick the result out of
    /// that text.
    /// </summary>
    public IEnumerator GetShortenUrl(string creatorUrl, string url, string key, Action<string> callback)
    {
        WWWForm w3form = new WWWForm();
        w3form.AddField("url", url);
        WWW w3 = new WWW(creatorUrl, w3form);

        yield return w3;

        if (w3.error != null)
        {
            if (null != callback)
            {
                callback(url);
            }
        }
        else
        {
            if (null != callback)
            {
                callback(w3.text);
            }
        }
        w3.Dispose();
    }

    /// <summary>
    /// Returns dict[key] as a string only when the JSON is an object whose status entry converts to
    /// 0. A parse failure, a missing or non-zero status, or a missing key all give an empty string.
    /// </summary>
    public string GetUrlFromJson(string jsonCotent, string key)
    {
        string statusKey = GlobalDefine.SHORT_URL_STATUS;
        Dictionary<string, object> dict = MiniJSON.Json.Deserialize(jsonCotent) as Dictionary<string, object>;
        if (null == dict || !dict.ContainsKey(statusKey) || Convert.ToInt32(dict[statusKey]) != 0)
        {
            return string.Empty;
        }

        if (dict.ContainsKey(key))
        {
            return dict[key].ToString();
        }

        return string.Empty;
    }

    /// <summary>
    /// On failure the callback is not invoked; instead, the loading and waiting voice ids in
    /// SingControl are cleared.
    /// </summary>
    public IEnumerator GetVoice(string voiceName, Action<byte[]> getVoiceCallback)
    {
        string wwwPath = getVoiceAddress + voiceName + ".amr";

        //加载需要播放的声音
        WWW www = new WWW(wwwPath);
        yield return www;
        if (www.error != null)
        {
            www.Dispose();
            SingControl.LoadingVoiceId = string.Empty;
            SingControl.WaitToListenVoiceId = string.Empty;
            QuickTips.ShowMsg(LanguageManager.GetWord(1002312));
        }
        else
        {
            if (null != getVoiceCallback)
            {
                getVoiceCallback(www.bytes);
            }
            www.Dispose();
        }
    }

    /// <summary>
    /// Plays a voice by id, downloading it into the Receive cache first unless the file is already
    /// there. On a cache hit, the callback runs and the file plays without any request.
    /// </summary>
    public IEnumerator IGetVoice(string voiceId, Action<object> getVoiceCallBack)
    {
        string path = voiceId + "wavaudio" + Define.EXTENSION_VOICE;
        string reciverDir = Receive;
        string armPath = string.Format("{0}/{1}wavaudio" + Define.EXTENSION_VOICE, reciverDir, voiceId);
        if (File.Exists(armPath))
        {
            if (null != getVoiceCallBack)
            {
                getVoiceCallBack(null);
            }
            SDK.PlaySound(armPath);
            yield break;
        }

        // Room is made and the path recorded before the download, so the path stays in the list
        // even if the request fails; the File.Exists check during eviction tolerates that.
        DeleteLocalVoiceData();
        _voiceNameList.Add(armPath);

        string wwwPath = getVoiceAddress + path;
        WWW www = new WWW(wwwPath);
        yield return www;
        if (www.error != null)
        {
            m_info = www.error;
            www.Dispose();
            // A failure clears the global playing flags and does not call the callback.
            GlobalDefine.playingVoice = false;
            GlobalDefine.playingVoiceID = "";
            QuickTips.ShowMsg(LanguageManager.GetWord(1002312));
            Log.LogError("get voice data Failed info:" + m_info + "getVoiceWWWPath:" + wwwPath);
            yield break;
        }

        byte[] voiceDate = www.bytes;
        //创建一个自定义的路径
        if (!Directory.Exists(reciverDir))
        {
            Directory.CreateDirectory(reciverDir);
        }
        File.WriteAllBytes(armPath, voiceDate);
        // If the write leaves no file, a tip is shown and the coroutine stops before playback.
        if (!File.Exists(armPath))
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002313));
            yield break;
        }
        if (null != getVoiceCallBack)
        {
            getVoiceCallBack(null);
        }
        SDK.PlaySound(armPath);
        m_info = www.text;
        www.Dispose();
    }

    public IEnumerator IRandomRequestWebServer(List<string> urlList)
    {
        // Sends one request to a random page from urlList, with the account name, a random action
        // and a random value from 600000000 to 699999999 as query parameters, and discards the
        // response. urlList must not be empty, or the indexing fails.
        int index = UnityEngine.Random.Range(0, urlList.Count);
        string url = urlList[index];
        int intent = UnityEngine.Random.Range(600000000, 700000000);
        int actionIdx = UnityEngine.Random.Range(0, actionList.Count);
        string action = actionList[actionIdx];
        string suffix = string.Format("?account_name={0}&action={1}&value={2}", accountName, action, intent.ToString());
        url += suffix;
        WWW www = new WWW(url);
        yield return www;
        if (www.error != null)
        {
            www.Dispose();
            Debug.Log("request url failed:" + url);
        }
        else
        {
            www.Dispose();
        }
    }

    /// <summary>
    /// Uploads the PNG encoding of the MyLogo texture from Resources and keeps the response body as
    /// m_downloadTexture.
    /// </summary>
    public IEnumerator IRequestPNG()
    {
        m_uploadImage = Resources.Load<Texture2D>("MyLogo");
        byte[] bs = m_uploadImage.EncodeToPNG();
        WWWForm form = new WWWForm();
        form.AddBinaryData("picture", bs, "pictureName", "image/png");

        WWW www = new WWW("http://203.0.113.54:8081/voiceup", form);
        yield return www;
        if (www.error != null)
        {
            m_info = www.error;
            www.Dispose();
        }
        else
        {
            m_downloadTexture = www.texture;
            www.Dispose();
        }
    }

    public IEnumerator IGetPng()
    {
        WWW www = new WWW("http://203.0.113.54:8081/voicedown?voicename=pictureName");
        yield return www;
        if (www.error != null)
        {
            m_info = www.error;
            www.Dispose();
        }
        else
        {
            Texture2D texture = www.texture;
            m_info = www.text;
        }
    }

    /// <summary>
    /// Posts a fixed url-encoded body as raw bytes with a matching Content-Type header, and stores
    /// the response text or the error in m_info.
    /// </summary>
    public IEnumerator IPostData()
    {
        Dictionary<string, string> headers = new Dictionary<string, string>();
        headers.Add("Content-Type", "application/x-www-form-urlencoded");
        string data = "username=post&password=PASSWORD_PLACEHOLDER";
        byte[] bs = Encoding.UTF8.GetBytes(data);
        WWW www = new WWW("http://203.0.113.54:8081/voiceup", bs, headers);

        yield return www;
        if (www.error != null)
        {
            m_info = www.error;
            www.Dispose();
        }
        else
        {
            m_info = www.text;
            www.Dispose();
        }
    }

    public IEnumerator GetServerTextAsset(string path, Action<string> callback)
    {
        // The id query carries DateTime.ToFileTime divided by 10, which is microseconds and so
        // differs between calls, keeping caches from serving an old copy. The callback runs only
        // on success.
        path = string.Format("{0}?id={1}", path, (DateTime.Now.ToFileTime() / 10));
        WWW w3 = new WWW(path);
        yield return w3;

        if (w3.error != null)
        {
            Log.LogError("下载文件失败，路径：" + path);
        }
        else
        {

            callback(w3.text);
        }
        w3.Dispose();
    }
}
