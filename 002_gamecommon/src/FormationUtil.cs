/*
 * Builds display text for formations. A static table maps element type values 1 to 5 to localized
 * words, and 0 maps to an empty string. GetRelativeString looks up two formation configs by ID and
 * joins their names with "VS". It adds a localized word before or after the names, depending on
 * the Relative value.
 */
using System;
using System.Collections.Generic;

public class FormationUtil
{

    /// <summary>
    /// Keys match the values of the Type enum. The words are fetched once, when the class is first
    /// used, and they are never fetched again.
    /// </summary>
    public static Dictionary<int, string> typeToChineseChar = new Dictionary<int, string>() 
    {
        { 0, ""},
        { 1, LanguageManager.GetWord(1000846)},
        { 2, LanguageManager.GetWord(1000847)},
        { 3, LanguageManager.GetWord(1000848)},
        { 4, LanguageManager.GetWord(1000849)},
        { 5, LanguageManager.GetWord(1000850)},
    };

    public static string GetRelativeString(int type, int selfFormationId, int otherFormationId)
    {
        string str = string.Empty;
        ConfigFormationconfig selfConfig = ConfigManager.GetConfig<ConfigFormationconfig>(selfFormationId);
        ConfigFormationconfig otherConfig = ConfigManager.GetConfig<ConfigFormationconfig>(otherFormationId);

        String First = selfConfig.Name;
        String Last = otherConfig.Name;
        // Sub puts the word before the names and Add puts it after them. Any other value, None
        // included, gives only "A VS B".
        if (type == (int)Relative.Sub)
        {
            str = LanguageManager.GetWord(1000851) + First + "VS" + Last;
        }
        else if (type == (int)Relative.Add)
        {
            str = First + "VS" + Last +LanguageManager.GetWord(1000851);
        }
        else
        {
            str = First + "VS" + Last;
        }

        return str;
    }

    /// <summary>
    /// Callers pass these values to GetRelativeString as the int type argument.
    /// </summary>
    public enum Relative
    {
        None = 0,    //没有差距
        Sub,       //低于于 
        Add,     //高于

    }

    public enum Type
    {
        water = 1,
        fire,
        wind,
        thunder,
        soil,
    }

}
