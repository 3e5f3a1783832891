/*
 * Holds package settings as static fields that the whole process shares, filled at startup from
 * the package's extension data. Also maps each main resource root to a backup root.
 */
using System.Collections.Generic;

public class PluginsDefineExt
{
    public static bool _isTest = false;
    public static bool _isFullPackage = false;
    public static bool _isVest = false;
    public static Language _language = Language.cn;
    public static string _urlRootBase = "";
    public static string _urlRoot = "";
    public static string _packageFlag = "";
    public static string _reviewVer = "";
    public static bool _isReviewVer = false;

    private static Dictionary<string, string> _urlRootBaseMap;
    /// <summary>
    /// Returns the backup root paired with a known main root. An unknown root comes back as it was
    /// passed, so callers always get a usable root.
    /// </summary>
    public static string GetBakUrlRootBase(string urlRootBase)
    {
        if (!_urlRootBaseMap.ContainsKey(urlRootBase))
        {
            return urlRootBase;
        }
        return _urlRootBaseMap[urlRootBase];
    }
    /// <summary>
    /// The static constructor fills the map before any member runs, so the lookup never sees a null
    /// map.
    /// </summary>
    static PluginsDefineExt()
    {
        //bak
        Dictionary<string, string> urlRootBaseMap = new Dictionary<string, string>();
        urlRootBaseMap.Add("file:///c:/cdn/", "file:///c:/cdnbak/");
        urlRootBaseMap.Add("http://cdn-cn.example/", "http://cdn-cn-bak.example/");
        urlRootBaseMap.Add("http://cdn-hk.example/", "https://cdn-hk-bak.example/");
        urlRootBaseMap.Add("http://cdn-kr.example/", "https://cdn-kr-bak.example/");
        urlRootBaseMap.Add("http://cdn-en.example/", "https://cdn-en-bak.example/");
        _urlRootBaseMap = urlRootBaseMap;
    }
}

/// <summary>
/// Values arrive as integers cast from the extension data's language field, so the numbers must
/// stay fixed. Several names share 0.
/// </summary>
public enum Language
{
    cn = 0,
    // The game's names for simplified Chinese (its Define.cs and PayModel.cs, the hot update,
    // ServerInfo's main-language build).
    CHINESE = cn,
    Chinese = cn,
    jianti = cn,
    mainLanguage = cn,
    fanti = 1,
    taiguo = 2,
    hanguo = 3,
    xinma = 4,
}
