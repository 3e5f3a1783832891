/*
 * Bootstraps the game at launch. Awake runs Init, which records the installed version, applies the
 * package flags, may play an opening movie, starts the hot update, adds the SDK driver and sets up
 * crash reporting. Once the hot update finishes, the game code is loaded as an assembly from a
 * bundle and its Main type is attached to the Driver object. Other code reaches this component
 * through the static Instance.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class PluginsMain : MonoBehaviour
{
    static PluginsMain _instance;
    public static PluginsMain Instance
    {
        get
        {
            return _instance;
        }
    }
    HotUpdateMain _hotUpdateMain;
    SDKDriver _sdkDriver;

    /// <summary>
    /// Instance is set before Init, so code that Init runs can already reach it. Outside the
    /// editor, logs from any thread are watched for exceptions.
    /// </summary>
    void Awake()
    {
        _instance = this;
        if (!PluginsDefine._isEditor)
        {
            Application.logMessageReceivedThreaded += OnException;
        }

        Init();
    }
        
    /// <summary>
    /// Only exception logs are sent on, under code 9999, as the condition and stack trace joined by
    /// a newline. This handler may run off the main thread.
    /// </summary>
    void OnException(string condition, string stackTrace, LogType logType)
    {
        if (logType != LogType.Exception)
        {
            return;
        }
        string content = string.Format("{0}\n{1}", condition, stackTrace);
        APM.Send(APMCode.commonError_9999, content);
    }

    /// <summary>
    /// Order matters here. HandlePackDefine sets _language, which PlayOpenMovie and InitAPM both
    /// read, so they must come after it.
    /// </summary>
    public void Init()
    {
        HandleInstallPackInfo();
        HandlePackDefine();
        PlayOpenMovie();
        _hotUpdateMain = new HotUpdateMain();
        _hotUpdateMain.Init(OnHotUpdateFinished);
        _sdkDriver = gameObject.AddComponent<SDKDriver>();
        InitAPM();
    }

    /// <summary>
    /// Copies _isTest from PluginsDefine, then overrides the flags from the JSON in _strExt. For
    /// example, {"isTest":1,"language":2} gives _isTest true and _language taiguo. Any value other
    /// than 1 means false. A missing key keeps the earlier value.
    /// </summary>
    void HandlePackDefine()
    {
        PluginsDefineExt._isTest = PluginsDefine._isTest;

        string str = Driver.Instance._strExt;
        if (str != "")
        {
            Debug.Log("strExt: " + str);
            Dictionary<string, object> dic = MiniJSON.Json.Deserialize(str) as Dictionary<string, object>;
            if (dic != null)
            {
                if (dic.ContainsKey("isTest"))
                {
                    PluginsDefineExt._isTest = 1 == (int)dic["isTest"];
                }
                if (dic.ContainsKey("isFull"))
                {
                    PluginsDefineExt._isFullPackage = 1 == (int)dic["isFull"];
                }
                if (dic.ContainsKey("isVest"))
                {
                    PluginsDefineExt._isVest = 1 == (int)dic["isVest"];
                }
                if (dic.ContainsKey("language"))
                {
                    PluginsDefineExt._language = (Language)((int)dic["language"]);
                }
            }
        }
        Debug.Log(string.Format("isTest:{0},isFull:{1},isVest:{2},language:{3}", PluginsDefineExt._isTest, PluginsDefineExt._isFullPackage, PluginsDefineExt._isVest, PluginsDefineExt._language));
    }

    /// <summary>
    /// Reads the installed version from the first line of the bundled "version" text asset and
    /// stores it in _instalVer. For full or light packages, it also writes that version to
    /// installVer.txt under the persistent root.
    /// </summary>
    void HandleInstallPackInfo()
    {
        TextAsset ta = Resources.Load("version") as TextAsset;
        string str = ta.text;
        string[] strs = str.Split('\n');
        string ver = strs[0];

        PluginsDefine._instalVer = ver;

        string url = PluginsDefine._persistentRoot + "installVer.txt";
        // A full package removes cached downloads first. Loaders here try the persistent root
        // before the streaming root, so stale files would otherwise shadow the ones in the new
        // package.
        if (PluginsDefine._packageType == PluginsDefine.PackageType.Full)
        {
            //delete cache
            List<string> deleteFileList = new List<string>
            {
                "version.txt",
                "filelist",
                "vestfilelist",
                "tmpfilelist.txt",
                "fullfilelist",
                "script.ab",
                "plugins.ab",
                "complete/hotupdate/wndhotupdate.ab",
                "luascript.ab",
                "luaconfig.ab",
                "openMovie.mp4",
            };
            for (int i = 0; i < deleteFileList.Count; i++)
            {
                string path = PluginsDefine._persistentRoot + deleteFileList[i];
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }

            //save
            File.WriteAllText(url, ver);
        }
        else if (PluginsDefine._packageType == PluginsDefine.PackageType.Light)
        {
            File.WriteAllText(url, ver);
        }
    }

    /// <summary>
    /// Skipped for the cn language unless the bundle identifier contains "bxfr". A downloaded movie
    /// in the persistent root wins. Otherwise Android uses a path under _platformName, and other
    /// platforms use StreamingAssets. Any input cancels playback.
    /// </summary>
    void PlayOpenMovie()
    {
        if (Language.cn == PluginsDefineExt._language &&
            !Application.bundleIdentifier.Contains("bxfr")
            )
        {
            return;
        }
        string moviePath = PluginsDefine._persistentRoot + "openMovie.mp4";
        if (!File.Exists(moviePath))
        {
            if (PluginsDefine._isAndroid)
            {
                moviePath = PluginsDefine._platformName + "/openMovie.mp4";
            }
            else
            {
                moviePath = Application.streamingAssetsPath + "/openMovie.mp4";
            }
        }
        Handheld.PlayFullScreenMovie(moviePath, Color.black, FullScreenMovieControlMode.CancelOnInput);
    }

    /// <summary>
    /// Picks the reporting endpoint by language. For cn, the endpoint is set only on Android or
    /// iOS. Other languages, such as taiguo, leave apiUrl unchanged. Device details come from
    /// native SDK calls, and the channel comes from a static field of a Java config class.
    /// </summary>
    void InitAPM()
    {
        if (Language.cn == PluginsDefineExt._language)
        {
            if (PluginsDefine._isAndroid)
                APM.Inst.apiUrl = "http://apm.example/api/apm/APM_APP_ID_ANDROID";

            else if (PluginsDefine._isIos)
                APM.Inst.apiUrl = "http://apm.example/api/apm/APM_APP_ID_IOS";
        }
        else if (Language.fanti == PluginsDefineExt._language)
        {
            APM.Inst.apiUrl = "http://apm.example/api/apm/APM_APP_ID_FANTI";
        }
        else if (Language.hanguo == PluginsDefineExt._language)
        {
            APM.Inst.apiUrl = "http://apm.example/api/apm/APM_APP_ID_HANGUO";
        }
        else if (Language.xinma == PluginsDefineExt._language)
        {
            APM.Inst.apiUrl = "http://apm.example/api/apm/APM_APP_ID_XINMA";
        }
        APM.Inst.device = PluginsDefine._platformName;
        APM.Inst.os = PluginsDefine._platformName;
        APM.Inst.did = PluginSDK.Call<string>("GetDeviceId");
        APM.Inst.device_name = PluginSDK.Call<string>("GetPhoneType");
        APM.Inst.os_version = PluginSDK.Call<string>("GetOsVersion");
        APM.Inst.Mno = PluginSDK.Call<string>("GetOperator");
        APM.Inst.f_code = 1112;

        AndroidJavaClass ajc = new AndroidJavaClass("com.quasator.fnsdk.platform.FNConfig");
        APM.Inst.channel = ajc.GetStatic<string>("fn_platformId");
    }

    /// <summary>
    /// Loads script.ab, preferring the persistent root, then loads its "script" bytes as an
    /// assembly. "Main" must exist there, or GetType throws. Adding it as a component to the Driver
    /// object hands control to the game code.
    /// </summary>
    void OnHotUpdateFinished()
    {
        string url = PluginsDefine._persistentRoot + "script.ab";
        if (!File.Exists(url))
        {
            url = PluginsDefine._streamingRoot + "script.ab";
        }
        AssetBundle ab = AssetBundle.LoadFromFile(url);
        byte[] ts = (ab.LoadAsset("script") as TextAsset).bytes;

        System.Reflection.Assembly assembly = System.Reflection.Assembly.Load(ts);
        System.Type t = assembly.GetType("Main", true);
        Driver.Instance.gameObject.AddComponent(t);

        // Unloading happens only after the assembly is loaded from the copied bytes.
        ab.Unload(true);
    }

    /// <summary>
    /// Does nothing if the update window is not open.
    /// </summary>
    public void SetTxt(string str)
    {
        if (null != WndHotUpdate.Instance)
        {
            WndHotUpdate.Instance.SetTxt(str);
        }
    }


    public static void LogCallback(string condition, string stackTrace, LogType type)
    {
        PluginSDK.Call("showLog", condition, stackTrace);
    }

    /// <summary>
    /// Requires Init to have run, since _hotUpdateMain is not null-checked.
    /// </summary>
    public void Dispose()
    {
        _hotUpdateMain.Dispose();
        _hotUpdateMain = null;
        _instance = null;
    }
}
