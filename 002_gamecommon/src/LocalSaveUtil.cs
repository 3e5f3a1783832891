using UnityEngine;
using DG.Tweening;

/// <summary>
///存储本地key值
/// </summary>
public class SaveKey
{
    //账号登录界面
    public const string Last_login_ACCOUNT = "lastLoginAccount";
    public const string Last_login_CareerId = "lastLoginCareerId";
    public const string Last_Login_Server = "lastLoginServer";
    //上次选择的异兽品质
    public const string Last_Select_Pet_Star = "lastSelectPetStar";
    //上次选择的异兽阶数
    public const string Last_Select_Pet_Section = "lastSelectPetSection";
    //上次选择的异兽品质 观看其他玩家异兽品质
    public const string Last_Select_Pet_Quality = "lastSelectPetQuality";

    //自动休息
    public const string REST_IMMEDIATELY = "restImmediately";

    public const string AUTO_CONFIRM_ENTER_TEAM_COPY = "autoConfirmTeamCopy";

    //隐藏强制vip聊天标记的等级，key格式是账号名_服务器名_角色id  value是等级数
    public const string Not_Display_Vip_Icon_Lv = "notDisplayVipIconLv_{0}_{1}_{2}";
    //停留底气泡的显示次数，key格式是账号名_服务器名_角色id  value是次数
    public const string Save_Vip_Icon_Show_Time = "saveVipIconShowTime_{0}_{1}_{2}";
    //神印游历双倍宝箱，key是包鼓姬的id
    public const string Double_Reward_GodSealBox = "doubleRewardGodSealBox_{0}";

}


/// <summary>
/// 存取数据的工具类
/// </summary>
public class LocalSaveUtil
{

    /// <summary>
    /// 将数据存储到本地 int
    /// </summary>
    /// <param name="key">数据的唯一ID</param>
    /// <param name="value">数据的类型</param>
    public static void SetLocalDateToInt(string key, int value)
    {
        PlayerPrefs.SetInt(key, value);
    }
    /// <summary>
    /// 从本地获取int数据
    /// </summary>
    /// <param name="key">唯一标示</param>
    /// <param name="defaultValue">默认值</param>
    /// <returns></returns>
    public static int GetLocalDateToInt(string key, int defaultValue)
    {
        // HasKey is checked so the caller's default is used instead of PlayerPrefs' own default of
        // 0.
        if (PlayerPrefs.HasKey(key))
        {
            return PlayerPrefs.GetInt(key);
        }
        else
        {
            return defaultValue;
        }
    }

    /// <summary>
    /// 将数据存储到本地 float
    /// </summary>
    /// <param name="key">数据的唯一ID</param>
    /// <param name="value">数据的类型</param>
    public static void SetLocalDateToFloat(string key, float value)
    {
        PlayerPrefs.SetFloat(key, value);
    }
    /// <summary>
    /// 从本地获取float数据
    /// </summary>
    /// <param name="key">唯一标示</param>
    /// <param name="defaultValue">默认值</param>
    /// <returns></returns>
    public static float GetLocalDateToFloat(string key, float defaultValue)
    {
        if (PlayerPrefs.HasKey(key))
        {
            return PlayerPrefs.GetFloat(key);
        }
        else
        {
            return defaultValue;
        }
    }

    /// <summary>
    /// 将数据存储到本地 string
    /// </summary>
    /// <param name="key">数据的唯一ID</param>
    /// <param name="value">数据的类型</param>
    public static void SetLocalDateToString(string key, string value)
    {
        PlayerPrefs.SetString(key, value);
    }

    /// <summary>
    /// 从本地获取string数据
    /// </summary>
    /// <param name="key">唯一标示</param>
    /// <param name="defaultValue">默认值</param>
    /// <returns></returns>
    public static string GetLocalDateToString(string key, string defaultValue)
    {
        if (PlayerPrefs.HasKey(key))
        {
            return PlayerPrefs.GetString(key);
        }
        else
        {
            return defaultValue;
        }
    }

    /// <summary>
    /// Takes an int, so callers must pass 0 for false and nonzero for true.
    /// </summary>
    public static void SetLocalDateToBool(string key, int value)
    {
        SetLocalDateToInt(key, value);
    }

    /// <summary>
    /// Stored as int: 0 is false and any other value is true. The default is written as 1 or 0
    /// before lookup.
    /// </summary>
    public static bool GetLocalDateToBool(string key, bool defaultValue)
    {
        int tempVal = defaultValue ? 1 : 0;
        int res = GetLocalDateToInt(key, tempVal);
        if (res == 0)
        {
            return false;
        }
        return true;
    }
} //end class
