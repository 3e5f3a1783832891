/*
 * Turns a success code into display text: the code's config gives a language id, that language
 * entry's Descript is the format template, and the message parameters are decoded before being
 * substituted with string.Format. A missing config at either step logs an error and yields an
 * empty string.
 */
using game_common.net_msg;

public static class SuccessCodeManager
{
    static string Format(int id, string format, params object[] args)
    {
        // With no parameters the template is returned unformatted, so braces in it are never
        // parsed.
        if (null == args || 0 >= args.Length) return format;
        for (int i = 0; i < args.Length; ++i)
        {
            // Writes the decoded text back into the caller's array, replacing each argument with
            // the result of decoding its ToString form.
            args[i] = MessageDecodeUtil.DecodeParam(args[i].ToString());
        }
        return string.Format(format, args);
    }

    public static string GetSuccessCode(MsgSuccInfo msg)
    {
        // All five message params are passed, so a template may use placeholders {0} to {4}.
        return GetSuccessCode(msg.succ_code, msg.param1, msg.param2, msg.param3, msg.param4, msg.param5);
    }

    public static string GetSuccessCode(int id, params object[] args)
    {
        ConfigSuccesscode cfgSuccesscode = ConfigManager.GetConfig<ConfigSuccesscode>(id);
        if (null == cfgSuccesscode)
        {
            Log.LogError("未找到successCode， Id = " + id);
            return string.Empty;
        }

        ConfigLanguage cfgLanguage = ConfigManager.GetConfig<ConfigLanguage>(cfgSuccesscode.LanguageId);
        if (null == cfgLanguage)
        {
            Log.LogError("successCode未找到语言包, successCode = " + id + " , languageId = " + cfgSuccesscode.LanguageId);
            return string.Empty;
        }

        return Format(id, cfgLanguage.Descript, args);
    }
}
