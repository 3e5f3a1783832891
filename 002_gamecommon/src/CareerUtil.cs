/*
 * Maps career ids 1000 to 5000 to icon asset names, loads those icons through ResourceManager, and
 * looks up career names and configs from the config tables. ColorUtil collects fixed UI colors,
 * hex conversions, and a parser from HTML color strings to Unity colors. The career-to-asset
 * switch is written out three times, so a new career must be added to each copy. Both classes keep
 * lazily filled static caches: the career config list and the float version of Colors32.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 职业工具类
/// </summary>
public class CareerUtil
{
    /// <summary>
    /// Filled on the first GetCareerConfigByModelId call and never refreshed afterwards.
    /// </summary>
    static List<ConfigCareerconfig> careerConfigList = null;

    public static void GetCareerIconSprite(int id, Action<UnityEngine.Object, string> callback, string otherCareerIconPath = "")
    {
        string path = "ui/common";
        // An empty override keeps the default folder "ui/common".
        if (otherCareerIconPath != "")
        {
            path = otherCareerIconPath;
        }
        string assetName = "";
        // An id outside the five careers leaves the asset name empty, and that empty name is still
        // passed to the loader.
        switch (id)
        {
            case 1000:
                assetName = "zhanshi";
                break;
            case 2000:
                assetName = "jianshi";
                break;
            case 3000:
                assetName = "fashi";
                break;
            case 4000:
                assetName = "mushi";
                break;
            case 5000:
                assetName = "paoshou";
                break;
        }
        ResourceManager.LoadAsset(path, callback, assetName);
    }

    /// <summary>
    /// 获取职业的图片资源的名字
    /// </summary>
    /// <param name="career"></param>
    /// <returns></returns>
    public static string GetCareerIconName(int career)
    {
        string assetName = "";
        switch (career)
        {
            case 1000:
                assetName = "zhanshi";
                break;
            case 2000:
                assetName = "jianshi";
                break;
            case 3000:
                assetName = "fashi";
                break;
            case 4000:
                assetName = "mushi";
                break;
            case 5000:
                assetName = "paoshou";
                break;
        }
        // Returns an empty string for unknown careers.
        return assetName;
    }

    /// <summary>
    /// 获取职业小图标
    /// </summary>
    /// <param name="img"></param>
    /// <param name="career"></param>
    /// <param name="otherCareerIconPath">若为""则加载默认的职业图片, 否则加载指定目录下的职业图片</param>
    public static void GetCareerIconSprite(Image img, int career, string otherCareerIconPath = "", bool needSetNativeSize = false)
    {
        string path = "ui/common";
        if (otherCareerIconPath != "")
        {
            path = otherCareerIconPath;
        }
        string assetName = "";
        switch (career)
        {
            case 1000:
                assetName = "zhanshi";
                break;
            case 2000:
                assetName = "jianshi";
                break;
            case 3000:
                assetName = "fashi";
                break;
            case 4000:
                assetName = "mushi";
                break;
            case 5000:
                assetName = "paoshou";
                break;
        }
        // The callback keeps img and needSetNativeSize. A loaded object that is not a Sprite is
        // ignored, and the image is left as it was.
        Action<UnityEngine.Object, string> callBack = (obj, assetPath) =>
            {
                UnityEngine.Sprite sprite = obj as UnityEngine.Sprite;
                if (sprite == null)
                {
                    return;
                }
                UGUITools.SetSprite(img, sprite);

                if (needSetNativeSize)
                {
                    img.SetNativeSize();
                }

                // Once a sprite is set, alpha is forced to 1, so an image kept transparent until
                // loading finishes becomes visible.
                if (null != img.sprite)
                {
                    Color color = img.color;
                    color.a = 1.0f;
                    img.color = color;
                }
            };
        ResourceManager.LoadAsset(path, callBack, assetName);
    }

    /// <summary>
    /// 获取职业名
    /// </summary>
    /// <param name="id"></param>
    /// <param name="transferLv">转职等级</param>
    /// <returns></returns>
    public static string GetCareerName(int id, int transferLv = 0)
    {
        string professionName = "";
        // Level 0 reads the base career intro by id. Any other level scans the transfer table for
        // the first row matching both the career id and the transfer number.
        if (transferLv == 0)
        {
            ConfigCareerinstroduce professionConfig = ConfigManager.GetConfig<ConfigCareerinstroduce>(id);
            if (professionConfig != null)
            {
                professionName = professionConfig.career;
            }
        }
        else
        {
            // Transfer rows come from the generic config list and are cast one by one during the
            // scan.
            List<ConfigBase> professionList = ConfigManager.GetConfigs<ConfigCareertransfer>();
            for (int i = 0; i < professionList.Count; i++)
            {
                ConfigCareertransfer ct = professionList[i] as ConfigCareertransfer;
                if (ct.CareerId == id && ct.TransferNum == transferLv)
                {
                    professionName = ct.CareerName;
                    break;
                }
            }
        }

        // Empty when nothing matches.
        return professionName;
    }

    public static ConfigCareerconfig GetCareerConfigByModelId(int id)
    {
        if (careerConfigList == null)
        {
            careerConfigList = new List<ConfigCareerconfig>();
            // Configs arrive as ConfigBase and are cast once, so the repeated scans below work on
            // a typed copy.
            List<ConfigBase> configList = ConfigManager.GetConfigs<ConfigCareerconfig>();
            for (int i = 0; i < configList.Count; i++)
            {
                ConfigCareerconfig cc = configList[i] as ConfigCareerconfig;
                careerConfigList.Add(cc);
            }
        }

        // Linear scan: the first config with the model id wins, and null is returned if none
        // matches.
        for (int i = 0; i < careerConfigList.Count; i++)
        {
            ConfigCareerconfig cc = careerConfigList[i];
            if (cc.ModelId == id)
            {
                return cc;
            }
        }
        return null;
    }
}

public static class ColorUtil 
{
    #region 色值定义

    /// <summary>
    /// Same white as ColorSelect, but at alpha 100/255, about 0.39.
    /// </summary>
    public static readonly Color ColorNoneSelect = new Color(1, 1, 1, 100f / 255f);
    public static readonly Color ColorSelect = new Color(1, 1, 1, 255f/255f);

    /// <summary>
    /// 需要显示颜色
    /// </summary>
    public static readonly Color ColorShow = new Color(255f / 255f, 255f / 255f, 255f / 255f, 255f / 255f);
    /// <summary>
    /// 需要隐藏颜色
    /// </summary>
    public static readonly Color ColorHide = new Color(255f / 255f, 255f / 255f, 255f / 255f, 0f);

    /// <summary>
    /// 屏幕话 普通话颜色
    /// </summary>
    public static readonly Color ColorScreenTalkNormal = new Color(252f / 255f, 254f / 255f, 214f / 255f);
    /// <summary>
    /// 屏幕话 大喇叭颜色
    /// </summary>
    public static readonly Color ColorScreenTalkSuper = new Color(255f / 255f, 255f / 255f, 0f / 255f);

    /// <summary>
    /// 物价上涨 上面颜色
    /// </summary>
    public static readonly Color ColorUpTop = new Color(144f / 255, 1f, 144f / 255);
    /// <summary>
    /// 物价上涨 下面颜色
    /// </summary>
    public static readonly Color ColorUpBottom = new Color(76f / 255, 1f, 48f / 255);

    /// <summary>
    /// 物价下跌 上面颜色
    /// </summary>
    public static readonly Color ColorDownTop = new Color(1f, 144f / 255, 144f / 255);
    /// <summary>
    /// 物价下跌 下面颜色
    /// </summary>
    public static readonly Color ColorDownBottom = Color.red;

    /// <summary>
    /// Hex strings with a leading '#', for places where colors are given as text.
    /// </summary>
    public const string ColorBrownStr = "#884b19";
    public const string ColorLightBlueStr = "#caf3ff";
    public const string ColorRedStr = "#dd0303";
    public const string ColorDarkGreenStr = "#0d7a0b";
    public const string ColorBlueStr = "#0bd8f6";
    public const string ColorText = "#1e5584";
    public const string ColorItemEnough = "#00ff00";//物品够用颜色.绿
    public const string ColorItemNoEnough = "#b50d0d";//物品不够颜色.红
    public const string ColorRankRed = "#ec1b42";
    public const string ColorRankBlue = "#0148fc";
    public const string ColorRankGreen = "#0e9236";

    /// <summary>
    /// Float copies of Colors32, built on the first Colors access.
    /// </summary>
    static Color[] _colors;

    /// <summary>
    /// 锻造屏 色值
    /// </summary>
    public static readonly Color32[] Colors32 = new Color32[]
	{
		new Color32(15, 162, 27, 255),
		new Color32(234, 236, 27, 255),
		new Color32(167, 64, 182, 255),
		new Color32(9, 109, 246, 255),

		new Color32(210, 80, 8, 255),
		new Color32(181, 13, 13, 255),
		new Color32(19, 223, 221, 255),
		new Color32(157, 98, 66, 255),

		new Color32(157, 98, 66, 255),
		new Color32(157, 98, 66, 255),
		new Color32(133, 60, 5, 255),
		new Color32(181, 79, 64, 255),

		new Color32(90, 120, 146, 255),
		new Color32(13, 122, 11, 255),
		new Color32(62, 142, 9, 255),
		new Color32(68, 187, 255, 255),

		new Color32(240, 15, 237, 255),
		new Color32(108, 222, 16, 255),
		new Color32(252, 254, 214, 255),
		new Color32(148, 28, 92, 255),

		new Color32(233, 79, 160, 255),
		new Color32(255, 255, 255, 255)
	};
    #endregion

    public static int ToHex(this Color32 c)
    {
        // Packs r, g and b into 0xRRGGBB, dropping alpha: (15, 162, 27) gives 0x0FA21B.
        uint v = ((uint)c.r) << 16;
        v += (uint)c.g << 8;
        v += c.b;
        return (int)v;
    }

    public static string ToHexString(this Color32 c)
    {
        // Six lowercase hex digits without '#', e.g. "0fa21b".
        return c.ToHex().ToString("x6");
    }

    public static Color[] Colors
    {
        get
        {
            if (_colors != null)
            {
                return _colors;
            }
            // Same length and order as Colors32, so an index picks the matching color in either
            // array.
            _colors = new Color[Colors32.Length];
            for (int i = 0; i < Colors32.Length; i++)
            {
                // Color32 converts to Color implicitly, turning 0-255 channels into the 0-1 range.
                _colors[i] = Colors32[i];
            }

            return _colors;
        }
    }

    /// <summary>
    /// Html颜色字符串转UnityEngine.Color，以#开始，支持 #FFF, #FFFFFF, #FFFFFFFF
    /// </summary>
    /// <param name="color">颜色字符串</param>
    /// <returns></returns>
    public static Color HtmlColorToUnityColor(string color)
    {
        int red = 0;
        int green = 0;
        int blue = 0;
        int alpha = 1;
        float denominator = 255f;

        // Every leading '#' is removed, then letters past 'f' are stripped. Other characters, such
        // as spaces, stay and count toward the length.
        color = color.TrimStart(new Char[] { '#' });// 移除开头的 #
        color = System.Text.RegularExpressions.Regex.Replace(color.ToLower(), "[g-zG-Z]", "");// 是否有除0-9、a-f以外的字符，有则移除

        switch (color.Length)
        {
            case 3: 
                char[] ch = color.ToCharArray();
                // The short form repeats each digit: "#f80" gives 255, 136 and 0, roughly (1,
                // 0.53, 0).
                red = Convert.ToInt32(ch[0].ToString() + ch[0].ToString(), 16);
                green = Convert.ToInt32(ch[1].ToString() + ch[1].ToString(), 16);
                blue = Convert.ToInt32(ch[2].ToString() + ch[2].ToString(), 16);
                return new Color(red / denominator, green / denominator, blue / denominator, alpha);
            case 6:
                char[] ch1 = color.ToCharArray();
                red = Convert.ToInt32(ch1[0].ToString() + ch1[1].ToString(), 16);
                green = Convert.ToInt32(ch1[2].ToString() + ch1[3].ToString(), 16);
                blue = Convert.ToInt32(ch1[4].ToString() + ch1[5].ToString(), 16);
                return new Color(red / denominator, green / denominator, blue / denominator, alpha);
            case 8: 
                char[] ch2 = color.ToCharArray();
                red = Convert.ToInt32(ch2[0].ToString() + ch2[1].ToString(), 16);
                green = Convert.ToInt32(ch2[2].ToString() + ch2[3].ToString(), 16);
                blue = Convert.ToInt32(ch2[4].ToString() + ch2[5].ToString(), 16);
                // Only the eight-digit form carries alpha, taken from the last pair and divided by
                // 255; the shorter forms keep alpha at 1 and stay opaque.
                alpha = Convert.ToInt32(ch2[6].ToString() + ch2[7].ToString(), 16);
                return new Color(red / denominator, green / denominator, blue / denominator, alpha / denominator);
            // Any other length yields opaque black, since the channels are still 0 and alpha is 1.
            default: return new Color(red, green, blue, alpha);
        }
    }

    /// <summary>
    /// 职业艺术字颜色
    /// </summary>
    public static readonly List<Color> ArtistColor = new List<Color>()
    {
        HtmlColorToUnityColor("#ffffff"),
        HtmlColorToUnityColor("#fefefe"),
        HtmlColorToUnityColor("#098e2b"),
        HtmlColorToUnityColor("#096df6"),
        HtmlColorToUnityColor("#dd48ea"),
        HtmlColorToUnityColor("#fa7f35"),
        HtmlColorToUnityColor("#9D6242"),
        HtmlColorToUnityColor("#b50d0d"),
        HtmlColorToUnityColor("#9D6242"),
        HtmlColorToUnityColor("#13dfdd"),
        HtmlColorToUnityColor("#eaec1b"),
        HtmlColorToUnityColor("#caf3ff"),
        HtmlColorToUnityColor("#13dfdd"),
        HtmlColorToUnityColor("#b50d0d"),
        HtmlColorToUnityColor("#fefefe")
    };

    /// <summary>
    /// Same values as ColorLightBlueStr and ColorItemEnough.
    /// </summary>
    public const string task_blue = "#caf3ff";
    public const string task_green = "#00ff00";
}
