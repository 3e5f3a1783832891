/*
 * Maps numeric platform IDs to display names and classifies the running build's platform and the
 * logged-in server. GetPlatName switches over the ID constants and fetches most names from
 * LanguageManager by word ID. isInnerTestPlatform and isFrxmGame test SDK.platformID against fixed
 * IDs, while isYYBPlatform tests an ID passed in by the caller. GetServerTestState reads the
 * current login server ID from LoginModel through ModelManager and compares it with fixed server
 * IDs. IsIntermodalTest is a shortcut over that result.
 */
using System;
using System.Collections.Generic;

public static class GamePlatform
{
    /// <summary>
    /// Every ID used as a case label in GetPlatName must stay unique, because duplicate case labels
    /// do not compile. The values do not need to be in ascending order: torvivio is 616 and is
    /// declared before xinkuai at 614.
    /// </summary>
    public const int plat4399  =  1;//4399

    public const int uc       =  5;//UC

    public const int plat91   =  7;//91手机

    public const int dangle   =  8;//当乐

    public const int ledou    =  10;//乐逗

    public const int xiaomi    =  14;//小米

    public const int changwan     =  15;//7723游戏盒(前身 畅玩)

    public const int plat360   =  17;//360手机

    public const int jifeng    =  19;//机锋

    public const int kugou     =  22;//酷狗

    public const int wandoujia  =  24;//豌豆荚

    public const int pps  =  25;//PPS

    public const int huawei  =  26;//华为

    public const int anzhi   =  28;//安智

    public const int appchina =  29;//应用汇

    public const int kupai    =  36;//酷派

    public const int plat5gwan    =  40;//5GWAN

    public const int lenovo   =  43;//联想 LePhone

    public const int pptv   =  46;//PPTV

    public const int plat3gbug   =  51;// 3GB

    public const int saumsung   =  53;//三星

    public const int plat37wan   =  56;// 37wan

    public const int keke   =  66;// 恪恪

    public const int vivo   =  68;// vivo

    public const int youku   =  96;

    public const int snail   =  100;// 蜗牛

    public const int baidu   =  132;// 百度

    public const int muzhiwan   =  134;

    public const int baidu91   =  140;// 91助手(百度列表)

    public const int baiduzhushou   =  142;// 91助手?(百度列表)

    public const int momo   =  148;// 陌陌

    public const int wangyi    =  152;//  网易

    public const int yingyongbao =  154;//  应用宝

    public const int jinli       =  156;//  金立

    public const int yingyongbao2 =  166;//  应用宝2

    public const int unionwow    =  174;//  联合WOW

    public const int plat4399box =  176;//  4399游戏盒

    public const int diyibo      =  178;//  第一啵

    public const int shunwang    =  180;//  顺网

    public const int dream       =  184;//  Dream

    public const int tiantuo     =  186;//  天拓

    public const int xiaocaishen =  188;//  小菜神

    public const int meizu       =  200;//  魅族

    public const int torvivio     =  616;//  萌域

    public const int xinkuai   =  614;//  新快

    public const int yyb3      =  202;//  应用宝3

    public const int baidu3    =  248;//  百度3

    public const int baidu4    =  266;//  百度4

    public const int yyb_dj    =  318; //  易接SDK应用宝盘口

    public const int quicksdk_android = 374; //  QuickSDK Android版

    public const int anfeng              =  382;//  安峰
    public const int qiangwan            =  562;//  枪玩
    public const int sydaviaLiangzi        =  658;
    public const int sydaviaSanWu          =  710;


    /// <summary>
    /// plats
    /// </summary>
    public static String GetPlatName(int platformID)
    {
        // Each case returns at once, so the order of the cases does not matter. An unknown ID
        // gives String.Empty, not null. So does a declared constant that has no case here, such as
        // meizu, baidu3, baidu4, anfeng or quicksdk_android. Callers should test the result for
        // empty.
        switch (platformID)
        {
            case plat4399:
                return LanguageManager.GetWord(1002340);
            case uc:
                return LanguageManager.GetWord(1002341);
            case plat91:
                return LanguageManager.GetWord(1002342);
            case dangle:
                return LanguageManager.GetWord(1002343);
            case ledou:
                return LanguageManager.GetWord(1002344);
            case xiaomi:
                return LanguageManager.GetWord(1002345);
            case changwan:
                return LanguageManager.GetWord(1002346);
            case plat360:
                return LanguageManager.GetWord(1002347);
            case jifeng:
                return LanguageManager.GetWord(1002348);
            case kugou:
                return LanguageManager.GetWord(1002349);
            case wandoujia:
                return LanguageManager.GetWord(1002350);
            case pps:
                return LanguageManager.GetWord(1002351);
            case huawei:
                return LanguageManager.GetWord(1002352);
            case anzhi:
                return LanguageManager.GetWord(1002353);
            case appchina:
                return LanguageManager.GetWord(1002354);
            case kupai:
                return LanguageManager.GetWord(1002355);
            case plat5gwan:
                return LanguageManager.GetWord(1002356);
            case lenovo:
                return LanguageManager.GetWord(1002357);
            case pptv:
                return LanguageManager.GetWord(1002358);
            case plat3gbug:
                return LanguageManager.GetWord(1002359);
            case saumsung:
                return LanguageManager.GetWord(1002360);
            case plat37wan:
                // This is the only case that returns a fixed literal instead of a LanguageManager
                // lookup, so it reads the same in every language.
                return "37wan";
            case keke:
                return LanguageManager.GetWord(1002361);
            case vivo:
                return LanguageManager.GetWord(1002362);
            case youku:
                return LanguageManager.GetWord(1002363);
            case snail:
                return LanguageManager.GetWord(1002364);
            case baidu:
                return LanguageManager.GetWord(1002365);
            case muzhiwan:
                return LanguageManager.GetWord(1002366);
            case baidu91:
                return LanguageManager.GetWord(1002366);
            case baiduzhushou:
                return LanguageManager.GetWord(1002367);
            case momo:
                return LanguageManager.GetWord(1002368);
            case wangyi:
                return LanguageManager.GetWord(1002369);
            case yingyongbao:
                return LanguageManager.GetWord(1002370);
            case jinli:
                return LanguageManager.GetWord(1002371);
            case yingyongbao2:
                return LanguageManager.GetWord(1002372);
            case unionwow:
                return LanguageManager.GetWord(1002373);
            case plat4399box:
                return LanguageManager.GetWord(1002374);
            case diyibo:
                return LanguageManager.GetWord(1002375);
            case shunwang:
                return LanguageManager.GetWord(1002376);
            case dream:
                return LanguageManager.GetWord(1002377);
            case tiantuo:
                return LanguageManager.GetWord(1002378);
            case xiaocaishen:
                return LanguageManager.GetWord(1002379);
            case yyb3:
                return LanguageManager.GetWord(1001288);
            default:
                return String.Empty;
        }
    }
    /// <summary>
    /// 应用宝连接BGP的专区
    /// </summary>
    public static bool isYYBPlatform(int id) {
        // Unlike the other predicates, this one takes the platform ID as an argument rather than
        // reading SDK.platformID. Only yingyongbao, yingyongbao2 and yyb3 are in the set. yyb_dj,
        // for example, returns false.
        return yybConnectBGPPlatformIdList.Contains(id);
    }
    /// <summary>
    /// test or preview platform
    /// </summary>
    public static bool isInnerTestPlatform()
    {
        // Reads SDK.platformID on each call, so the result follows whatever value the SDK holds at
        // that moment. The set holds plat4399, plat4399box, yyb3 and baidu3.
        if (innerTestPlatformIdList.Contains(SDK.platformID))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 复仇穿越
    /// </summary>
    public static bool isFrxmGame()
    {
        // Both conditions must hold. The yingyongbao2 platform without the package flag, or the
        // flag on any other platform, returns false.
        if (SDK.platformID == yingyongbao2 && PackageUtil.IsFrxmPkg) {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The inner-test list is checked first, then the single stop-test server ID. Any other ID,
    /// including an empty one, falls through to PublicTest. The serverId property is read again for
    /// each check.
    /// </summary>
    public static ServerTestState GetServerTestState() {
        if (innerTestServerIdList.Contains(serverId))
        {
            return ServerTestState.Innertest;
        }
        if (serverId == stopTestServerId) {
            return ServerTestState.StopTest;
        }
        return ServerTestState.PublicTest;
    }
    public static bool IsIntermodalTest() {
        // True only when the current server ID equals stopTestServerId. Inner-test servers return
        // false here.
        return GetServerTestState() == ServerTestState.StopTest;
    }
    /// <summary>
    /// Walks the login model chain on every read; nothing is cached. The value is compared as an
    /// exact string against the ID lists below.
    /// </summary>
    private static String serverId {
        get {
            return ModelManager.Get<LoginModel>().serverInfo.loginServerInfo.id;
        }
    }
    /// <summary>
    /// 内部测试的流
    /// </summary>
    private static HashSet<int> innerTestPlatformIdList = new HashSet<int>() { plat4399 , plat4399box, yyb3 , baidu3};
    /// <summary>
    ///  链接BGP的应用宝 做特殊处理
    /// </summary>
    private static HashSet<int> yybConnectBGPPlatformIdList = new HashSet<int>() { yingyongbao, yingyongbao2, yyb3 };
    /// <summary>
    /// 内部测试的服
    /// </summary>
    private static List<String> innerTestServerIdList = new List<string>() { "1101", "1102", "1103", "1104", "1105", "1106", "1107", "1108"};
    /// <summary>
    /// 停服测试服
    /// </summary>
    private static String stopTestServerId = "1001";
}
