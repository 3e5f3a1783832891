/*
 * Holds the static settings of the plugin layer. The platform flags are computed once at startup,
 * and the class also gives the platform folder name and the writable and bundled roots, each
 * ending in a slash. It further keeps the package type, the test flags, the install, local,
 * current, server and review version strings, and the count of failed hot-update downloads. Other
 * code assigns the mutable fields, and this class only stores them.
 */
using UnityEngine;

//插件层定义: 路径, 平台, 版本信息
public class PluginsDefine
{
    public enum PackageType
    {
        //整包: 启动时清除旧的热更缓存
        Full,
        //小包
        Light,
        //分包: 更新后的平台资源提取到增量包
        PackageType_Bundle,
    }

    //包类型
    public static PackageType _packageType = PackageType.Light;

    //平台
    public static readonly bool _isEditor = Application.isEditor;
    public static readonly bool _isAndroid = Application.platform == RuntimePlatform.Android;
    public static readonly bool _isIos = Application.platform == RuntimePlatform.IPhonePlayer;
    public static readonly bool _isWeb = Application.platform == RuntimePlatform.WebGLPlayer;
    /// <summary>
    /// PC means any platform that is not Android, iOS or WebGL, so the editor counts as PC.
    /// </summary>
    public static readonly bool _isPC = !_isAndroid && !_isIos && !_isWeb;

    //测试包/体验渠道
    public static bool _isTest = false;
    public static bool _isTrial = false;

    //平台目录名(cdn上的目录 {平台}_{版本})
    public static string _platformName
    {
        // Checked in the same order as the flags, so any other platform falls through to "pc".
        get
        {
            if (_isAndroid)
            {
                return "android";
            }
            if (_isIos)
            {
                return "ios";
            }
            if (_isWeb)
            {
                return "web";
            }
            return "pc";
        }
    }

    //可写目录
    public static string _persistentRoot
    {
        // Both roots end with "/" so callers can append a relative path directly.
        get { return Application.persistentDataPath + "/"; }
    }

    //包内目录
    public static string _streamingRoot
    {
        get { return Application.streamingAssetsPath + "/"; }
    }

    //安装包版本
    public static string _instalVer = "";
    //本地版本/本地最低版本
    public static string _localVer = "";
    public static string _localLeastVer = "";
    //当前版本/最低版本
    public static string _ver = "";
    public static string _leastVer = "";
    //服务器版本/服务器最低版本
    public static string _serverVer = "";
    public static string _serverLeastVer = "";
    //评审版本
    public static string _reviewVer = "";

    //热更下载失败文件数
    public static int _loadFailedCount = 0;
}
