/*
 * Turns config ids into display strings: GetWord reads ConfigLanguage, GetError reads
 * ConfigErrorcode and GetCfgWord reads ConfigCfglanguage. A missing id never throws here; instead
 * it yields a "can not find" message naming the id. The variants that take arguments append each
 * argument in braces, so id 7 with args "a" and "b" gives "can not find language id = 7{a}{b}".
 */
using System.Collections.Generic;

public static class LanguageManager
{
    /// <summary>
    /// Skips string.Format when there are no arguments, so text with literal braces is returned as
    /// is instead of failing to parse.
    /// </summary>
    public static string Format(string format, params object[] args)
    {
        if (null == args || args.Length <= 0)
        {
            return format;
        }
        return string.Format(format, args);
    }

    public static string GetError(int id)
    {
        ConfigErrorcode pConfigData = ConfigManager.GetConfig<ConfigErrorcode>(id);
        if (null == pConfigData)
        {
            return string.Format("can not find language id = {0}", id);
        }
        return pConfigData.ErrorStr;
    }

    public static string GetError(int id, params object[] args)
    {
        ConfigErrorcode pConfigData = ConfigManager.GetConfig<ConfigErrorcode>(id);
        if (null == pConfigData)
        {
            string _str = string.Format("can not find language id = {0}", id);
            if (null != args && args.Length > 0)
            {
                for (int i = 0; i < args.Length; ++i)
                {
                    _str = _str + "{" + args[i] + "}";
                }
            }
            return _str;
        }
        return Format(pConfigData.ErrorStr, args);
    }

    /// <summary>
    /// With a list, placeholders are replaced by plain text substitution rather than string.Format,
    /// so "{0} hit {1}" with ["X","3"] gives "X hit 3". Other braces are left untouched, and a
    /// token with no matching argument stays in the text.
    /// </summary>
    public static string GetError(int id, List<string> args)
    {
        ConfigErrorcode pConfigData = ConfigManager.GetConfig<ConfigErrorcode>(id);
        if (null == pConfigData)
        {
            string _str = string.Format("can not find language id = {0}", id);
            if (null != args && args.Count > 0)
            {
                for (int i = 0; i < args.Count; ++i)
                {
                    _str = _str + "{" + args[i] + "}";
                }
            }
            return _str;
        }
        if (null != args)
        {
            string _str = pConfigData.ErrorStr;
            for (int i = 0; i < args.Count; i++)
            {
                _str = _str.Replace("{" + i + "}", args[i]);
            }
            return _str;
        }
        // Reached only when args is null; Format then returns the text unchanged.
        return Format(pConfigData.ErrorStr);
    }

    public static string GetWord(int id)
    {
        ConfigLanguage pConfigData = ConfigManager.GetConfig<ConfigLanguage>(id);
        if (null == pConfigData)
        {
            return string.Format("can not find language id = {0}", id);
        }
        return pConfigData.Descript;
    }

    public static string GetWord(int id, params object[] args)
    {
        ConfigLanguage pConfigData = ConfigManager.GetConfig<ConfigLanguage>(id);
        if (null == pConfigData)
        {
            string _str = string.Format("can not find language id = {0}", id);
            if (null != args && args.Length > 0)
            {
                for (int i = 0; i < args.Length; ++i)
                {
                    _str = _str + "{" + args[i] + "}";
                }
            }
            return _str;
        }
        return Format(pConfigData.Descript, args);
    }

    public static string GetCfgWord(int id)
    {
        ConfigCfglanguage pConfigData = ConfigManager.GetConfig<ConfigCfglanguage>(id);
        if (null == pConfigData)
        {
            return string.Format("can not find cfglanguage id = {0}", id);
        }
        string str = pConfigData.Desc;
        // The config stores line breaks as the marker "^%$".
        return str.Replace("^%$", "\n");
    }

}
