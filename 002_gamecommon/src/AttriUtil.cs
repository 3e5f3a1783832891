/*
 * Turns attribute lists into display text and applies attribute values to the main role. Raw
 * attributes arrive as lists of int pairs [id, value]. The ConfigAttributedefinenew table supplies
 * the display name, the percent format flag, and the name of the RoleBaseData property to set.
 * AttriInfo lists gather those pairs by id and sum them, and GetAllAttriStr renders such a list.
 * Buff operation ids map separately to localized names through a lazily built table.
 */
using System.Text;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One attribute id with its summed value.
/// </summary>
public class AttriInfo
{
    public int attriId;
    public int attriValue;
}

public class AttriUtil 
{
    // Attribute modules: ROLE is the list as applied to the role (no percentage entries, no extra
    // fight power when passed on as extraFight); HOLY is the holy equipment's own full list.
    public const int ATTRI_MODULE_ROLE = 0;
    public const int ATTRI_MODULE_HOLY = 1;

    /// <summary>
    /// Built on the first lookup and reused afterwards, so the localized names are fetched only
    /// once.
    /// </summary>
    private static Dictionary<int, string> BuffOpToAttriMap;
    public static string GetAttriNameByBuffOp(int ID)
    {
        if (BuffOpToAttriMap == null)
        {
            BuffOpToAttriMap = new Dictionary<int, string>();
            // Several operation ids share a display word, e.g. 1110 and 1111.
            BuffOpToAttriMap.Add(1110, LanguageManager.GetWord(1000766));          
            BuffOpToAttriMap.Add(1111, LanguageManager.GetWord(1000766));
            BuffOpToAttriMap.Add(1108, LanguageManager.GetWord(1002391));
            BuffOpToAttriMap.Add(1104, LanguageManager.GetWord(1002392));
            BuffOpToAttriMap.Add(1115, LanguageManager.GetWord(1002393));
            BuffOpToAttriMap.Add(1114, LanguageManager.GetWord(1002393));
            BuffOpToAttriMap.Add(1106, LanguageManager.GetWord(1002394));
            BuffOpToAttriMap.Add(1105, LanguageManager.GetWord(1002395));
            BuffOpToAttriMap.Add(1107, LanguageManager.GetWord(1002395));
            BuffOpToAttriMap.Add(1315, LanguageManager.GetWord(1002396));            
            BuffOpToAttriMap.Add(1317, LanguageManager.GetWord(1002396));
        }

        if (BuffOpToAttriMap.ContainsKey(ID))
        {
            return BuffOpToAttriMap[ID];
        }
        else
        {
            // Unknown operation ids show as "???" rather than failing.
            return "???";
        }
    }

    // <属性名字符串>列表
    public static List<string> GetAttriStrList(List<List<int>> attrList, string gap = "+",bool attriFormat = false)
    {
        List<string> result = new List<string>();
        StringBuilder builder = new StringBuilder();
        if (attrList == null)
        {
            return result;
        }

        for (int i = 0; i < attrList.Count; i++)
        {
            // Each entry must hold at least two ints: the id, then the value.
            List<int> attr = attrList[i];
            int attriId  = attr[0];
            int attriValue = attr[1];
            string attriName = "";
            string attriValueStr = "";
            ConfigAttributedefinenew attridefine = ConfigManager.GetConfig<ConfigAttributedefinenew>(attriId);
            // The builder is shared across iterations, so it is cleared before each entry.
            builder.Length = 0;
            if (attridefine != null)
            {
                attriName = attridefine.attriName;
                if (attriFormat && (attridefine.attriFormat == 2))
                {
                    // Only when attriFormat is set and the format type is 2 is the value shown as
                    // hundredths of a percent: 1250 becomes "12.5%".
                    float percent = attriValue / 100.0f;
                    attriValueStr = percent + "%";
                }
                else
                {
                    attriValueStr = attriValue.ToString();
                }
            }
            // With no config for the id, the name and value stay empty and the entry is just the
            // gap.
            builder.AppendFormat("{0}{1}{2}", attriName, gap, attriValueStr);
            result.Add(builder.ToString());
        }

        return result;
    }

    public static List<List<string>> GetAttriStrListList(List<List<int>> attrList, bool attriFormat = false)
    {
        List<List<string>> result = new List<List<string>>();
        if (attrList == null)
        {
            return result;
        }

        List<string> oneStrList = new List<string>();
        for (int i = 0; i < attrList.Count; i++)
        {
            List<int> attr = attrList[i];
            int attriId = attr[0];
            int attriValue = attr[1];
            string attriName = "";
            string attriValueStr = "";
            ConfigAttributedefinenew attridefine = ConfigManager.GetConfig<ConfigAttributedefinenew>(attriId);
            if (attridefine != null)
            {
                attriName = attridefine.attriName;
                if (attriFormat && (attridefine.attriFormat == 2))
                {
                    float percent = attriValue / 100.0f;
                    attriValueStr = percent + "%";
                }
                else
                {
                    attriValueStr = attriValue.ToString();
                }
            }
            // Each row is a fresh [name, valueText] pair. When the id has no config, both texts
            // stay empty, as in GetAttriStrList.
            oneStrList = new List<string>();
            oneStrList.Add(attriName);
            oneStrList.Add(attriValueStr);
            result.Add(oneStrList);
        }

        return result;
    }

    public static string GetAttriNameById(int ID)
    {
        // Falls back to a localized template filled with the id when the config is missing.
        string result = string.Format(LanguageManager.GetWord(1002397), ID);
        ConfigAttributedefinenew attridefine = ConfigManager.GetConfig<ConfigAttributedefinenew>(ID);
        if (attridefine != null)
        {
            result = attridefine.attriName;
        }
        return result;
    }

    public static string GetAttriValue(int attriId, int oriValue)
    {
        string result = oriValue.ToString();
        ConfigAttributedefinenew attridefine = ConfigManager.GetConfig<ConfigAttributedefinenew>(attriId);
        if (attridefine != null)
        {
            if (attridefine.attriFormat == 2)
            {
                // Unlike GetAttriStrList, this ignores any flag and prints two decimals: 1250
                // becomes "12.50%".
                result = ((oriValue / 10000.0f) * 100).ToString("#0.00") + "%";
            }
        }
        return result;
    }


    public static string GetAttriNameAndValue(int attriId, int oriValue, string gap = ":")
    {
        return string.Format("{0}{1}{2}", GetAttriNameById(attriId), gap, GetAttriValue(attriId, oriValue));
    }
    public static string GetExtAttriNameAndValue(string extName, int attriId, int oriValue, string gap = ":")
    {
        return string.Format("{0}{1}{2}{3}", extName, GetAttriNameById(attriId), gap, GetAttriValue(attriId, oriValue));
    }

    public static void GetAttriInfoList(List<List<int>> attriList,List<AttriInfo> attriInfolist)
    {
        // Adds into attriInfolist rather than replacing it. Values for an id already present are
        // summed, and new ids are appended in first-seen order.
        for (int i = 0; i < attriList.Count; i++)
        {
            List<int> attri = attriList[i];
            int attriId = attri[0];
            int attriValue = attri[1];
            AttriInfo info = attriInfolist.Find(candidate => { return candidate.attriId == attriId; });
            if (info != null)
            {
                info.attriValue += attriValue;
            }
            else
            {
                AttriInfo newInfo = new AttriInfo();
                newInfo.attriId = attriId;
                newInfo.attriValue = attriValue;
                attriInfolist.Add(newInfo);
            }
        }
    }

    /// <summary>
    /// 将一个列表合并到一个列表上
    /// </summary>
    /// <param name="attriInfolist"></param>
    /// <param name="mergeAttriInfolist"></param>
    public static void MergeAttriInfoList(List<AttriInfo> attriInfolist, List<AttriInfo> mergeAttriInfolist)
    {
        for (int i = 0; i < attriInfolist.Count; i++)
        {
            AttriInfo attriInfo = attriInfolist[i];
            AttriInfo info = mergeAttriInfolist.Find(candidate => { return candidate.attriId == attriInfo.attriId; });
            if (info == null)
            {
                // The same AttriInfo object is added, not a copy. Later additions to this entry
                // therefore also change the object held in attriInfolist.
                mergeAttriInfolist.Add(attriInfo);
            }
            else
            {
                info.attriValue += attriInfo.attriValue;
            }
        }
    }

    /// <summary>
    /// Shared static builder, cleared at the start of each call before the text is built.
    /// </summary>
    private static StringBuilder allAttriBuilder = new StringBuilder();
    public static string GetAllAttriStr(List<AttriInfo> attriInfolist,string gap = ":", bool needEndLine = true)
    {
        allAttriBuilder.Remove(0,allAttriBuilder.Length);
        for (int i = 0; i < attriInfolist.Count; i++)
        {
            AttriInfo info = attriInfolist[i];
            string attriName = GetAttriNameById(info.attriId);
            string attriValue = GetAttriValue(info.attriId, info.attriValue);
            allAttriBuilder.Append(attriName);
            allAttriBuilder.Append(gap);
            allAttriBuilder.Append(attriValue);
            if (needEndLine)
            {
                allAttriBuilder.Append("\n");
            }
        }
        return allAttriBuilder.ToString();
    }

    public static void SetAttriByIdValue(int id, int value)
    {
        RoleBaseData roleData = RoleControl.MainRole.RoleBaseData;
        ConfigAttributedefinenew attriDefine = ConfigManager.GetConfig<ConfigAttributedefinenew>(id);
        // The config's attriId string names a property of RoleBaseData, which is set by
        // reflection. A missing config or property name throws, and the property must accept an
        // int.
        typeof(RoleBaseData).GetProperty(attriDefine.attriId).SetValue(roleData,value,null);
    }

    public static void SetAttriByDic(IDictionary<int, int> attriDic)
    {
        RoleBaseData roleData = RoleControl.MainRole.RoleBaseData;
        ConfigAttributedefinenew attriDefine;
        foreach (KeyValuePair<int, int> kv in attriDic)
        {
            attriDefine = ConfigManager.GetConfig<ConfigAttributedefinenew>(kv.Key);
            // Entries are applied in dictionary order. A failure partway leaves the earlier ones
            // already set.
            typeof(RoleBaseData).GetProperty(attriDefine.attriId).SetValue(roleData, kv.Value, null);
        }
    }
}
