/*
 * Tracks the local player's equipment and answers UI questions about it. It reads the synced
 * equipment data that hangs off the player's scene object and turns changes in its two maps into
 * bag-room refreshes and events. It also computes strengthening, stone and star suit bonuses,
 * refine lock costs and choices, stone-hole unlocks, suit-type cycling and tab unlock levels from
 * config tables. Setup must run once that sync data exists; the _isDone flag stops repeat calls
 * from registering callbacks again, and a relogin or user switch clears it. Most queries return
 * zero, null or an empty string when data is missing, rather than throwing.
 */
using System;
using game_common.net_msg;
using UnityEngine;
using System.Collections.Generic;
using game_common;
using DG.Tweening;

/// <summary>
/// Static helper with no instance state. Every field below is shared process-wide, so a value
/// written by one panel is seen by every other caller.
/// </summary>
public static class EquipUtil
{
    /// <summary>
    /// Tab identifiers compared in GetEquipFuncLevelLimit to choose the config entry that holds
    /// each tab's unlock level; the value 7 is not used by any tab here.
    /// </summary>
    public static int Equip_Streng = 0;//强化
    public static int Equip_Refine = 1;//洗练
    public static int Equip_Advance = 2;//进阶
    public static int Equip_UpStar = 3;//升星
    public static int Equip_StoneInlay = 4;//宝石镶嵌
    public static int Equip_StoneRefine = 5;//宝石精炼
    public static int Equip_Suit = 6;//套装
    public static int Equip_NormalCompose = 8;//普通合成
    public static int Equip_HighLevelCompose = 9;//高级合成
    public static int Equip_TattooStoneInlay = 10;//纹印宝石镶嵌

    /// <summary>
    /// Quality values double as indexes into QualityNames, so they must stay contiguous from 0.
    /// </summary>
    public static int Quality_White = 0;//白
    public static int Quality_Green = 1;//绿
    public static int Quality_Blue = 2;//蓝
    public static int Quality_Purple = 3;//紫
    public static int Quality_Yellow = 4;//黄
    public static int Quality_Red = 5;//红
    public static int Quality_Pink = 6;//粉

    /// <summary>
    /// Filled once when the class is first initialized, so the names are in whatever language
    /// LanguageManager served at that moment. Position i holds the name for quality i.
    /// </summary>
    public static readonly string[] QualityNames = new string[]
    {
        LanguageManager.GetWord(1000174),
        LanguageManager.GetWord(1000175),
        LanguageManager.GetWord(1000176),
        LanguageManager.GetWord(1000177),
        LanguageManager.GetWord(1000178),
        LanguageManager.GetWord(1000179),
        LanguageManager.GetWord(1000180)
    };


    /// <summary>
    /// Suit type values compared with ConfigEquipsuit.Type and cycled by GetPreSuitType and
    /// GetNextSuitType; the selected type starts at SUIT_TYPE_1.
    /// </summary>
    public static int CurSelectSuitType = 1;
    public static int SUIT_TYPE_NONE = 0;
    public static int SUIT_TYPE_1 = 1;
    public static int SUIT_TYPE_2 = 2;
    public static int SUIT_TYPE_3 = 3;

    /// <summary>
    /// Selected equip part for each panel, kept in static fields so a choice survives closing and
    /// reopening a panel until something overwrites it.
    /// </summary>
    public static int Select_Equip_Refine_Part = 0;//洗练选中的部位
    public static int Select_Stone_Inlay_Part = 0;//宝石镶嵌选中的部位
    public static int Select_Stone_Refine_Part = 0;//宝石精炼选中的部位
    public static int Select_Stone_Tattoo_Part = 0;//纹印宝石镶嵌选中的部位
    public static int Select_Equip_Suit_Part = 0;//圣装选中的部位
    public static int Select_Equip_BuildSoul_Part = 0;//铸灵选中的部位

    /// <summary>
    /// Set only after a successful Setup, and cleared by OnRelogin, so the sync-map callbacks are
    /// registered once per session.
    /// </summary>
    private static bool _isDone = false;
    /// <summary>
    /// Built lazily on the first call to GetEquipOriImgName.
    /// </summary>
    private static Dictionary<int, string> _equipOriImgNameMap;

    private static List<string> _equipStrengSuitInfoList;

    //宝石镶嵌套装
    private static List<string> _equipStoneSuitInfoList;

    //洗练锁定缓存index
    private static List<int> _curRefineLockIndexList = null;

    /// <summary>
    /// Runs on the first access to EquipUtil. It subscribes both relogin and user switch to the
    /// same reset so the next Setup wires callbacks onto the new player's sync data.
    /// </summary>
    static EquipUtil()
    {
        EventManager.Regist(EventEnum.OnRelogin, OnRelogin);
        EventManager.Regist(EventEnum.OnSwitchUser, OnRelogin);
    }

    /// <summary>
    /// Only clears the guard flag; the cached lists and selections are kept.
    /// </summary>
    private static void OnRelogin(object obj)
    {
        _isDone = false;
    }

    /// <summary>
    /// Walks player, then syncselfset, then equip_sync_data, and returns null as soon as any link
    /// is missing, so every caller has to null-check.
    /// </summary>
    public static EquipSyncData GetEquipSyncData()
    {
        ScenePlayer player = ModelManager.Get<RoleModel>().SelfScenePlayer;
        if (player == null || player.syncselfset == null || player.syncselfset.equip_sync_data == null)
        {
            return null;
        }
        return player.syncselfset.equip_sync_data;
    }

    /// <summary>
    /// Looks the entry up by uid; the `as` cast yields null both for a missing key and for a value
    /// that is not an EquipInfo.
    /// </summary>
    public static EquipInfo GetEquipInfo(int uid)
    {
        EquipSyncData equipSyncData = GetEquipSyncData();
        if (equipSyncData != null && equipSyncData.equipinfos != null)
        {
            return equipSyncData.equipinfos.GetValue(uid) as EquipInfo;
        }
        return null;
    }

    /// <summary>
    /// Keyed by grid index. The log line is written only when the sync data or its grid map is
    /// missing, not when the index simply has no entry.
    /// </summary>
    public static EquipGridData GetEquipGridInfo(int gridIndex)
    {
        EquipSyncData equipSyncData = GetEquipSyncData();
        if (equipSyncData != null && equipSyncData.equipgriddata != null)
        {
            return equipSyncData.equipgriddata.GetValue(gridIndex) as EquipGridData;
        }
        Log.LogNormal("装备位数据为空" + gridIndex);
        return null;
    }

    /// <summary>
    /// Passing newRole forces the wiring to run again even after an earlier success; without it, a
    /// second call returns immediately.
    /// </summary>
    public static void Setup(bool newRole = false)
    {
        if (newRole)
        {
            _isDone = false;
        }
        if (_isDone) return;
        EquipSyncData equipData = EquipUtil.GetEquipSyncData();
        // On failure _isDone stays false, so a later call retries once the sync data has arrived.
        if (equipData == null || equipData.equipinfos == null)
        {
            Log.LogNormal("EquipSyncData:setup failed");
            return;
        }

        // Add and update share one handler, so a new item and a changed item refresh the bag room
        // the same way.
        equipData.equipinfos.AddOnAddCallBack(OnEquipUpdate);
        equipData.equipinfos.AddOnUpdateCallBack(OnEquipUpdate);

        equipData.equipgriddata.AddOnAddCallBack(OnEquipGridUpdate);
        equipData.equipgriddata.AddOnUpdateCallBack(OnEquipGridUpdate);

        // Pushes the grid entries already present into the equipped room, so the UI is populated
        // before any change callback fires.
        InitData();

        _isDone = true;
        Log.LogNormal("EquipSyncData:setup Done");
    }

    /// <summary>
    /// Debug dump written at error level. It replays every equip entry through OnEquipUpdate, which
    /// refreshes rooms and sends events, then groups the entries by bag_type and logs each group
    /// sorted by bag_index in ascending order.
    /// </summary>
    private static void DumpInfo(EquipSyncData equipData)
    {
        Log.LogError("==========total equipNum = " + equipData.equipinfos.count);
        Dictionary<int, List<EquipInfo>> dic = new Dictionary<int, List<EquipInfo>>();
        var itor = equipData.equipinfos.GetMapIEnumerator();
        while (itor.MoveNext())
        {
            object k = itor.Current.Key;
            object v = itor.Current.Value;
            OnEquipUpdate(k, v);
            EquipInfo info = v as EquipInfo;
            if (!dic.ContainsKey(info.bag_type))
            {
                dic.Add(info.bag_type, new List<EquipInfo>() { info });
            }
            else
            {
                dic[info.bag_type].Add(info);
            }
        }

        var e2 = dic.GetEnumerator();
        while (e2.MoveNext())
        {
            int bagType = e2.Current.Key;
            List<EquipInfo> eList = e2.Current.Value;
            eList.Sort((EquipInfo a, EquipInfo b) =>
            {
                return a.bag_index.CompareTo(b.bag_index);
            });
            Log.LogError(string.Format("###################bagType = {0}, num = {1}", bagType, eList.Count));
            for (int i = 0; i < eList.Count; i++)
            {
                Log.LogError(string.Format("-------------bagType = {0}, index = {1}, uid = {2}, itemid = {3}",
                    bagType, eList[i].bag_index, eList[i].uid, eList[i].item_id));
            }
        }
    }

    /// <summary>
    /// Sends EquipInfoUpdate with the key before checking the value, so listeners hear about a
    /// change even when the value is not an EquipInfo.
    /// </summary>
    private static void OnEquipUpdate(object k, object v)
    {
        EventManager.Send(EventEnum.EquipInfoUpdate, k);

        EquipInfo equip = v as EquipInfo;
        if (equip == null)
        {
            Log.LogNormal("EquipInfo.uid找不到：" + k);
            return;
        }

        // The item's own bag_type picks the room and bag_index picks the slot to refresh. If there
        // is no room, the method returns without sending EquipInfoChange.
        ItemRoom room = ModelManager.Get<BagModel>().GetRoom(equip.bag_type);
        if (room == null)
        {
            return;
        }

        room.UpdateDynamicData<ItemEquipInfo>(equip.bag_index);
        EventManager.Send(EventEnum.EquipInfoChange, v);
    }

    /// <summary>
    /// Grid change handler shared by the add and update callbacks and by InitData.
    /// </summary>
    private static void OnEquipGridUpdate(object k, object v)
    {
        EquipGridData equip = v as EquipGridData;
        if (equip == null)
        {
            Log.LogNormal("EquipGridData数据异常:" + k);
        }

        ItemEquipRoom room = ModelManager.Get<BagModel>().GetRoom(ItemRoomEnum.EQUIPED) as ItemEquipRoom;

        // A null value is logged above and then dropped here, so no EquipGridUpdate event is sent
        // for it.
        if (equip == null)
        {
            return;
        }
        // Writes to the slot named by the data's own grid_index, not by the map key k.
        room.UpdateGridData(equip.grid_index, equip);
        EventManager.Send(EventEnum.EquipGridUpdate);
    }

    /// <summary>
    /// Reads keys 0 to count-1, which assumes the grid keys are contiguous from 0; for example,
    /// count 8 reads grids 0–7. A missing key produces null, which OnEquipGridUpdate logs and
    /// skips.
    /// </summary>
    private static void InitData()
    {
        EquipSyncData equipData = EquipUtil.GetEquipSyncData();
        for (int i = 0; i < equipData.equipgriddata.count; i++)
        {
            EquipGridData gridData = equipData.equipgriddata.GetValue(i) as EquipGridData;
            OnEquipGridUpdate(i, gridData);
        }
    }

    #region ui
    /// <summary>
    /// There is no range check, so quality must be 0–6 or the array index throws.
    /// </summary>
    public static string GetEquipQualityName(int quality)
    {
        return QualityNames[quality];
    }

    /// <summary>
    /// Parts 1–8 each map to a fixed image name; any other part falls back to "s-tou".
    /// </summary>
    public static string GetEquipOriImgName(int equipPart)
    {
        if (null == _equipOriImgNameMap)
        {
            _equipOriImgNameMap = new Dictionary<int, string>();
            _equipOriImgNameMap.Add(1, "toukui");
            _equipOriImgNameMap.Add(2, "xianglian");
            _equipOriImgNameMap.Add(3, "wuqi");
            _equipOriImgNameMap.Add(4, "yifu");
            _equipOriImgNameMap.Add(5, "yaodai");
            _equipOriImgNameMap.Add(6, "xiezi");
            _equipOriImgNameMap.Add(7, "jiezhi");
            _equipOriImgNameMap.Add(8, "hufu");
        }
        if (_equipOriImgNameMap.ContainsKey(equipPart))
        {
            return _equipOriImgNameMap[equipPart];
        }
        return "s-tou";
    }

    /// <summary>
    /// Builds rich text with the current strength-suit tier (config ID attachConditionNum) and the
    /// player's summed strength level, followed by the next tier (ID + 1). Either block is skipped
    /// when its row is missing. With rows ID1 at total 40 and ID2 at 80 and a player sum of 45,
    /// GetStrengSuitAttachNum returns 1 and the text shows both tiers; passing 0 shows only tier 1,
    /// as the next tier.
    /// </summary>
    public static string GetStrengSuitContent(int attachConditionNum)
    {
        string str = string.Empty;

        ConfigStrengthequipsuitconfig suitData1 = ConfigManager.GetConfig<ConfigStrengthequipsuitconfig>(
         attachConditionNum
        );
        if (suitData1 != null)
        {
            // The localized word takes TotalLevel as {0} and a newline as {1}.
            string title = string.Format(LanguageManager.GetWord(1000181), suitData1.TotalLevel, "\n");
            str = string.Format("<color=#" + ColorUtil.ToHexString(ColorUtil.Colors32[17]) + ">{0}</color>", title);
            for (int i = 0; i < suitData1.AttrList.Count; i++)
            {
                // Each AttrList row is [attributeId, value], and both floats are truncated to int.
                List<float> attrInfo = suitData1.AttrList[i];
                string attriName = AttriUtil.GetAttriNameById((int)attrInfo[0]);
                string value = AttriUtil.GetAttriValue((int)attrInfo[0], (int)attrInfo[1]);
                // Gives each attribute its own "name+value" line; the trailing space lands at the
                // start of the next line.
                str += string.Format("{0}+{1}{2} ", attriName, value, "\n");
            }

            uint suitLv = GetStrengSuitLevel();
            string curLvStr = string.Format(LanguageManager.GetWord(1000182), suitLv);
            str += string.Format("<color=#" + ColorUtil.ToHexString(ColorUtil.Colors32[1]) + ">{0}</color>", curLvStr);
            // Three newlines separate the current-tier block from the next-tier block.
            str += "\n";
            str += "\n";
            str += "\n";
        }

        //下条信息
        ConfigStrengthequipsuitconfig suitData2 = ConfigManager.GetConfig<ConfigStrengthequipsuitconfig>(
         attachConditionNum + 1
        );
        if (suitData2 != null)
        {
            string nextStr = string.Format(LanguageManager.GetWord(1000183), "\n");
            str += string.Format("<color=#" + ColorUtil.ToHexString(ColorUtil.Colors32[17]) + ">{0}</color>", nextStr);

            string title = string.Format(LanguageManager.GetWord(1000181), suitData2.TotalLevel, "\n");
            str += string.Format("<color=#" + ColorUtil.ToHexString(ColorUtil.Colors32[17]) + ">{0}</color>", title);
            for (int i = 0; i < suitData2.AttrList.Count; i++)
            {
                List<float> attrInfo = suitData2.AttrList[i];
                string attriName = AttriUtil.GetAttriNameById((int)attrInfo[0]);
                string value = AttriUtil.GetAttriValue((int)attrInfo[0], (int)attrInfo[1]);
                str += string.Format("{0}+{1}{2} ", attriName, value, "\n");
            }
        }

        return str;
    }

    /// <summary>
    /// Despite the variable name, this is the sum of strength_level over grids 0–7, not a maximum;
    /// a missing grid adds 0.
    /// </summary>
    public static uint GetStrengSuitLevel()
    {
        uint maxLv = 0;
        for (int i = 0; i < 8; i++)
        {
            EquipGridData equipGridData = GetEquipGridInfo(i);
            if (equipGridData != null)
            {
                maxLv = maxLv + equipGridData.strength_level;
            }
        }
        return maxLv;
    }

    /// <summary>
    /// Scans the configs from last to first and takes the first row whose TotalLevel the sum
    /// reaches, which relies on the list being ordered by ascending TotalLevel. Thresholds 40 and
    /// 80 with a sum of 45: 80 fails, 40 matches, and that row's ID is returned. Returns 0 if no
    /// threshold is reached.
    /// </summary>
    public static int GetStrengSuitAttachNum()
    {
        int attachNum = 0;
        uint maxLv = GetStrengSuitLevel();
        var configList = ConfigManager.GetConfigs<ConfigStrengthequipsuitconfig>();
        //降序
        for (int i = configList.Count - 1; i >= 0; i--)
        {
            ConfigStrengthequipsuitconfig data = configList[i] as ConfigStrengthequipsuitconfig;
            if (maxLv >= data.TotalLevel)
            {
                attachNum = data.ID;
                break;
            }
        }

        return attachNum;
    }

    /// <summary>
    /// Same two-block layout as GetStrengSuitContent, using stone suit configs, their own localized
    /// titles and the summed stone level.
    /// </summary>
    public static string GetStoneSuitContent(int attachConditionNum)
    {
        string str = string.Empty;

        ConfigStonesuitconfig suitData1 = ConfigManager.GetConfig<ConfigStonesuitconfig>(
         attachConditionNum
        );
        if (suitData1 != null)
        {
            string title = string.Format(LanguageManager.GetWord(1000184), suitData1.TotalLevel, "\n");
            str = string.Format("<color=#" + ColorUtil.ToHexString(ColorUtil.Colors32[17]) + ">{0}</color>", title);
            for (int i = 0; i < suitData1.AttrList.Count; i++)
            {
                List<float> attrInfo = suitData1.AttrList[i];
                string attriName = AttriUtil.GetAttriNameById((int)attrInfo[0]);
                string value = AttriUtil.GetAttriValue((int)attrInfo[0], (int)attrInfo[1]);
                str += string.Format("{0}+{1}{2} ", attriName, value, "\n");
            }

            uint suitLv = GetStoneSuitTotalLevel();
            string curLvStr = string.Format(LanguageManager.GetWord(1000185), suitLv);
            str += string.Format("<color=#" + ColorUtil.ToHexString(ColorUtil.Colors32[1]) + ">{0}</color>", curLvStr);
            str += "\n";
            str += "\n";
            str += "\n";
        }

        //下条信息
        ConfigStonesuitconfig suitData2 = ConfigManager.GetConfig<ConfigStonesuitconfig>(
         attachConditionNum + 1
        );
        if (suitData2 != null)
        {
            string nextStr = string.Format(LanguageManager.GetWord(1000183), "\n");
            str += string.Format("<color=#" + ColorUtil.ToHexString(ColorUtil.Colors32[17]) + ">{0}</color>", nextStr);

            string title = string.Format(LanguageManager.GetWord(1000184), suitData2.TotalLevel, "\n");
            str += string.Format("<color=#" + ColorUtil.ToHexString(ColorUtil.Colors32[17]) + ">{0}</color>", title);
            for (int i = 0; i < suitData2.AttrList.Count; i++)
            {
                List<float> attrInfo = suitData2.AttrList[i];
                string attriName = AttriUtil.GetAttriNameById((int)attrInfo[0]);
                string value = AttriUtil.GetAttriValue((int)attrInfo[0], (int)attrInfo[1]);
                str += string.Format("{0}+{1}{2} ", attriName, value, "\n");
            }
        }

        return str;
    }

    /// <summary>
    /// Adds the template Level of every inlaid stone in grids 0–7. Holes whose item_id is 0 are
    /// empty and add nothing.
    /// </summary>
    public static uint GetStoneSuitTotalLevel()
    {
        uint suitLv = 0;
        for (int i = 0; i < 8; i++)
        {
            Dictionary<int, StoneInfo> stoneInfoList = ModelManager.Get<BagModel>().Equip.GetGridStones(i);
            if (null != stoneInfoList)
            {
                var iter = stoneInfoList.GetEnumerator();
                while (iter.MoveNext())
                {
                    StoneInfo curStrengItem = iter.Current.Value;
                    if (curStrengItem != null && curStrengItem.item_id != 0)
                    {
                        suitLv = suitLv + (uint)(StoneUtil.StoneTemplate(curStrengItem).Level);

                    }
                }
            }
        }
        return suitLv;
    }

    /// <summary>
    /// Same descending threshold scan as GetStrengSuitAttachNum, applied to the total stone level;
    /// returns 0 when no tier is reached.
    /// </summary>
    public static int GetStoneSuitAttachNum()
    {
        int attachNum = 0;
        uint maxLv = GetStoneSuitTotalLevel();
        var configList = ConfigManager.GetConfigs<ConfigStonesuitconfig>();
        //降序
        for (int i = configList.Count - 1; i >= 0; i--)
        {
            ConfigStonesuitconfig data = configList[i] as ConfigStonesuitconfig;
            if (maxLv >= data.TotalLevel)
            {
                attachNum = data.ID;
                break;
            }
        }

        return attachNum;
    }

    //装备套装 totalStarLv大于等于 加成属性
    private static int GetEquipSuitStarTottalNum()
    {
        // Sums starNum over equipped slots 0–7; empty slots are skipped and add nothing.
        int totalStarLv = 0;
        for (int i = 0; i < 8; i++)
        {
            ItemInfo itemInfo = ModelManager.Get<BagModel>().Equip.GetItem(i);
            if (itemInfo != null)
            {
                ItemEquipInfo equipInfo = itemInfo as ItemEquipInfo;
                totalStarLv += equipInfo.starNum;
            }
        }
        return totalStarLv;
    }

    /// <summary>
    /// Descending threshold scan over the star-suit configs; the result is the reached row's ID, or
    /// 0 if none.
    /// </summary>
    public static int GetEquipSuitStarAttachNum()
    {
        int attachNum = 0;
        int totalStarLv = GetEquipSuitStarTottalNum();
        var configList = ConfigManager.GetConfigs<ConfigEquipstarsuit>();
        //降序
        for (int i = configList.Count - 1; i >= 0; i--)
        {
            ConfigEquipstarsuit data = configList[i] as ConfigEquipstarsuit;
            if (totalStarLv >= data.TotalLevel)
            {
                attachNum = data.ID;
                break;
            }
        }
        return attachNum;
    }

    /// <summary>
    /// Star-suit version of the two-block tier text; the current block reports the summed star
    /// count.
    /// </summary>
    public static string GetEquipStarSuitContent(int attachConditionNum)
    {
        string str = string.Empty;

        ConfigEquipstarsuit suitData1 = ConfigManager.GetConfig<ConfigEquipstarsuit>(
             attachConditionNum
            );
        if (suitData1 != null)
        {
            string title = string.Format(LanguageManager.GetWord(1000186), suitData1.TotalLevel, "\n");
            str = string.Format("<color=#" + ColorUtil.ToHexString(ColorUtil.Colors32[17]) + ">{0}</color>", title);
            for (int i = 0; i < suitData1.AttrList.Count; i++)
            {
                List<float> attrInfo = suitData1.AttrList[i];
                string attriName = AttriUtil.GetAttriNameById((int)attrInfo[0]);
                string value = AttriUtil.GetAttriValue((int)attrInfo[0], (int)attrInfo[1]);
                str += string.Format("{0}+{1}{2} ", attriName, value, "\n");
            }

            int totalStarLv = GetEquipSuitStarTottalNum();
            string curLvStr = string.Format(LanguageManager.GetWord(1000187), totalStarLv);
            str += string.Format("<color=#" + ColorUtil.ToHexString(ColorUtil.Colors32[1]) + ">{0}</color>", curLvStr);
            str += "\n";
            str += "\n";
            str += "\n";
        }

        //下条信息
        ConfigEquipstarsuit suitData2 = ConfigManager.GetConfig<ConfigEquipstarsuit>(
         attachConditionNum + 1
        );
        if (suitData2 != null)
        {
            string nextStr = string.Format(LanguageManager.GetWord(1000183), "\n");
            str += string.Format("<color=#" + ColorUtil.ToHexString(ColorUtil.Colors32[17]) + ">{0}</color>", nextStr);

            string title = string.Format(LanguageManager.GetWord(1000186), suitData2.TotalLevel, "\n");
            str += string.Format("<color=#" + ColorUtil.ToHexString(ColorUtil.Colors32[17]) + ">{0}</color>", title);
            for (int i = 0; i < suitData2.AttrList.Count; i++)
            {
                List<float> attrInfo = suitData2.AttrList[i];
                string attriName = AttriUtil.GetAttriNameById((int)attrInfo[0]);
                string value = AttriUtil.GetAttriValue((int)attrInfo[0], (int)attrInfo[1]);
                str += string.Format("{0}+{1}{2} ", attriName, value, "\n");
            }
        }

        return str;
    }
    #endregion

    #region 装备洗练缓存

    /// <summary>
    /// Copies the values into a single reused list rather than keeping the caller's list, so code
    /// already holding the list from GetCurRefineLockIndexList sees the new contents.
    /// </summary>
    public static void SetCurRefineLockIndexList(List<int> indexs)
    {
        if (null == _curRefineLockIndexList)
        {
            _curRefineLockIndexList = new List<int>();
        }

        _curRefineLockIndexList.Clear();
        _curRefineLockIndexList.AddRange(indexs.ToArray());
    }

    /// <summary>
    /// Returns the live cached list, not a copy; it is created on demand, so the result is never
    /// null.
    /// </summary>
    public static List<int> GetCurRefineLockIndexList()
    {
        if (null == _curRefineLockIndexList)
        {
            _curRefineLockIndexList = new List<int>();
        }

        return _curRefineLockIndexList;
    }

    /// <summary>
    /// Refine locks are stored per player and per part under the key
    /// "&lt;playerId&gt;_&lt;part&gt;_refineIndex"; "{}" is what gets parsed when nothing has been
    /// saved yet.
    /// </summary>
    public static List<int> GetRefineLockIndexListByEquipPart(int equipPart)
    {
        string keyStr = string.Format("{0}_{1}_refineIndex", RoleControl.SelfPlayerID, equipPart);
        string idIndexListStr = PlayerPrefs.GetString(keyStr, "{}");
        return StringUtil.FormatStr2ListInt(idIndexListStr, ',');
    }

    /// <summary>
    /// Saves the comma-joined indexes under the same key that GetRefineLockIndexListByEquipPart
    /// reads, overwriting any earlier choice.
    /// </summary>
    public static void SetRefineLockIndexListByEquipPart(int equipPart, List<int> selectList)
    {
        string keyStr = string.Format("{0}_{1}_refineIndex", RoleControl.SelfPlayerID, equipPart);
        string selectStr = StringUtil.FormatList2Str(selectList, ",");
        PlayerPrefs.SetString(keyStr, selectStr);
    }

    /// <summary>
    /// Reads PlayerPrefs and parses the list on every call.
    /// </summary>
    public static bool IsSelectRefineLockIndexByEquipPart(int equipPart, int index)
    {
        List<int> indexList = GetRefineLockIndexListByEquipPart(equipPart);
        return indexList.Contains(index);
    }

    /// <summary>
    /// Stored as an int flag under a separate per-player, per-part key; GetUseMoneyRefine returns 0
    /// when nothing has been saved.
    /// </summary>
    public static void SetUseMoneyRefine(int equipPart, int selectValue)
    {
        string keyStr = string.Format("{0}_{1}_useMoneyRefine", RoleControl.SelfPlayerID, equipPart);
        PlayerPrefs.SetInt(keyStr, selectValue);
    }

    public static int GetUseMoneyRefine(int equipPart)
    {
        string keyStr = string.Format("{0}_{1}_useMoneyRefine", RoleControl.SelfPlayerID, equipPart);
        return PlayerPrefs.GetInt(keyStr, 0);
    }
    #endregion

    #region shopClick
    //求最低强化等级 结果为 (位置，强化等级)
    public static List<uint> GetGridLowestStrengLevelInfo()
    {
        // Only grids that have both grid data and an equipped item are considered. The strict <
        // keeps the earliest grid on ties. Levels 5, 3, 3 in grids 0–2 give [1, 3]; with nothing
        // equipped, the result is the sentinel pair [0, 1000].
        uint lowestIndex = 0;
        uint lowestLevel = 1000;
        for (int i = 0; i < 8; i++)
        {
            EquipGridData equipGridData = GetEquipGridInfo(i);
            ItemInfo itemInfo = ModelManager.Get<BagModel>().Equip.GetItem(i);
            if (equipGridData != null && itemInfo != null)
            {
                if (equipGridData.strength_level < lowestLevel)
                {
                    lowestLevel = equipGridData.strength_level;
                    lowestIndex = equipGridData.grid_index;
                }
            }
        }
        return new List<uint>() { lowestIndex, lowestLevel };
    }

    //获取镶嵌宝石数量
    public static int GetGridStoneNum(int equipPart)
    {
        // Holes are keyed 1 to GetMaxHoleNum, so loop index part is looked up as part + 1. Entries
        // outside that range, and stones whose item_id is 0, are not counted.
        int rsp = 0;
        Dictionary<int, StoneInfo> stonelist = ModelManager.Get<BagModel>().Equip.GetGridStones(equipPart);
        if (null != stonelist)
        {
            for (int part = 0; part < StoneUtil.GetMaxHoleNum(); part++)
            {
                StoneInfo stone = null;
                int partKey = part + 1;
                stonelist.TryGetValue(partKey, out stone);
                if (null != stone && stone.item_id != 0)
                {
                    rsp++;
                }
            }
        }
        return rsp;
    }

    //获取装备上镶嵌的宝石数量
    public static int GetGridStoneNum(ItemEquipInfo info)
    {
        // Another player's item carries its own grid data, and the player's own equipped item
        // reads the grid at its slot. For any other item, such as one in the bag, there is no grid
        // data and the count is 0.
        int rsp = 0;
        Dictionary<int, StoneInfo> stonelist = new Dictionary<int, StoneInfo>();
        ItemEquipInfo item = info;
        EquipGridData equipdata = null;
        if (item.otherEquip)
        {
            equipdata = item.equipGridData;
        }
        else if (info.roomType == ItemRoomEnum.EQUIPED)
        {
            equipdata = EquipUtil.GetEquipGridInfo(info.slot);
        }
        if (equipdata != null)
        {
            SyncMap stones = equipdata.stonelist;
            if (stones != null)
            {
                var itor = stones.GetMapIEnumerator();
                while (itor.MoveNext())
                {
                    // Copies the SyncMap into an int-keyed dictionary so that the same
                    // hole-counting loop as the part-based overload can be applied.
                    stonelist.Add((int)itor.Current.Key, itor.Current.Value as StoneInfo);
                }
            }
        }

        if (null != stonelist)
        {
            for (int part = 0; part < StoneUtil.GetMaxHoleNum(); part++)
            {
                StoneInfo stone = null;
                int partKey = part + 1;
                stonelist.TryGetValue(partKey, out stone);
                if (null != stone && stone.item_id != 0)
                {
                    rsp++;
                }
            }
        }
        return rsp;
    }

    /// <summary>
    /// Same source selection and counting as GetGridStoneNum, but it reads jadestonelist instead of
    /// stonelist.
    /// </summary>
    public static int GetGridTattooStoneNum(ItemEquipInfo info)
    {
        int rsp = 0;
        Dictionary<int, StoneInfo> stonelist = new Dictionary<int, StoneInfo>();
        ItemEquipInfo item = info;
        EquipGridData equipdata = null;
        if (item.otherEquip)
        {
            equipdata = item.equipGridData;
        }
        else if (info.roomType == ItemRoomEnum.EQUIPED)
        {
            equipdata = EquipUtil.GetEquipGridInfo(info.slot);
        }
        if (equipdata != null)
        {
            SyncMap stones = equipdata.jadestonelist;
            if (stones != null)
            {
                var itor = stones.GetMapIEnumerator();
                while (itor.MoveNext())
                {
                    stonelist.Add((int)itor.Current.Key, itor.Current.Value as StoneInfo);
                }
            }
        }

        if (null != stonelist)
        {
            for (int part = 0; part < StoneUtil.GetMaxHoleNum(); part++)
            {
                StoneInfo stone = null;
                int partKey = part + 1;
                stonelist.TryGetValue(partKey, out stone);
                if (null != stone && stone.item_id != 0)
                {
                    rsp++;
                }
            }
        }
        return rsp;
    }

    /// <param name="nLevel"> 人物等级限制</param>
    public static bool IsStoneGridOpenLv(int holdIndex, out int nLevel)
    {
        // Config 715 is parsed into rows [holeNumber, requiredLevel], and the 0-based holdIndex is
        // matched as holdIndex + 1. With no matching row the requirement is 0, so the hole counts
        // as open. nLevel is always set to the requirement.
        bool isOpen = false;
        int nPlayerLevel = RoleControl.SelfData._level;
        ConfigConstconfig csvConstConfig = ConfigManager.GetConfig<ConfigConstconfig>(715);
        List<List<int>> constIntList = StringUtil.FormatStr2Int2D(csvConstConfig.ConstList);
        int nNeedLevel = 0;

        for (int i = 0; i < constIntList.Count; i++)
        {
            if (constIntList[i][0] == holdIndex + 1)
            {
                nNeedLevel = constIntList[i][1];
                break;
            }
        }
        nLevel = nNeedLevel;

        isOpen = nPlayerLevel >= nNeedLevel;
        return isOpen;
    }

    /// <param name="nVipLv"> 开启所需vip等级</param>
    public static bool IsStoneGridOpenVip(out int nVipLv)
    {
        // Open only when the player is a VIP whose vipLv reaches the config value; nVipLv reports
        // that threshold whether or not the check passes.
        bool isOpen = false;
        int nPlayerLevel = RoleControl.SelfData._level;
        ConfigConstconfig csvConstConfig = ConfigManager.GetConfig<ConfigConstconfig>(716);
        if (ModelManager.Get<VIPModel>().isVip && ModelManager.Get<VIPModel>().vipLv >= (int)csvConstConfig.ConstValue)
        {
            isOpen = true;
        }
        nVipLv = (int)csvConstConfig.ConstValue;
        return isOpen;
    }
    /// <summary>
    /// 判断装备阶数是否开放
    /// </summary>
    /// <param name="nRank"> 要求阶数</param>
    public static bool IsStoneGridOpenRank(int equipPart, int holdIndex, out int nRank)
    {
        // With no item in the part, the current rank is 0, so the hole is open only when the
        // required rank is 0 or no row matches holdIndex + 1 in config 740.
        bool isOpen = false;
        ItemInfo selectItemInfo = ModelManager.Get<BagModel>().Equip.GetItem(equipPart);

        int nCurItemRank = selectItemInfo != null ? (selectItemInfo.template as ConfigItemequip).Rank : 0;
        ConfigConstconfig csvConstConfig = ConfigManager.GetConfig<ConfigConstconfig>(740);
        List<List<int>> constIntList = StringUtil.FormatStr2Int2D(csvConstConfig.ConstList);
        int nNeedRank = 0;

        for (int i = 0; i < constIntList.Count; i++)
        {
            if (constIntList[i][0] == holdIndex + 1)
            {
                nNeedRank = constIntList[i][1];
                break;
            }
        }
        nRank = nNeedRank;
        isOpen = nCurItemRank >= nRank;
        return isOpen;
    }

    /// <summary>
    /// A stone is any item id that has a ConfigItemstone row.
    /// </summary>
    public static bool IsStone(int itemId)
    {
        ConfigItemstone stoneConfig = ConfigManager.GetConfig<ConfigItemstone>(itemId);
        if (null != stoneConfig)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Collects stones from the BAG_GOOD room whose SubType is one the part and system accept,
    /// ordered from highest level to lowest; List.Sort is not stable, so stones of equal level may
    /// come back in any order.
    /// </summary>
    public static List<ItemInfo> GetPackStoneList(int equipPart, int systemType)
    {
        List<int> supportTypeList = StoneUtil.GetSupportStoneTypes(equipPart, systemType);
        List<ItemInfo> packStoneList = new List<ItemInfo>();
        ItemRoom roomType = ModelManager.Get<BagModel>().GetRoom(ItemRoomEnum.BAG_GOOD);
        List<ItemInfo> allItem = roomType.AllItems;
        for (int i = 0; i < allItem.Count; i++)
        {
            if (IsStone(allItem[i].templateId) && supportTypeList.Contains(allItem[i].template.SubType))
            {
                packStoneList.Add(allItem[i]);
            }
        }
        packStoneList.Sort((ItemInfo a, ItemInfo b) =>
        {
            return b.level.CompareTo(a.level);
        });
        return packStoneList;
    }

    //对属性宝石排序
    public static List<ItemInfo> GetPackStoneListBySubType(int subType)
    {
        List<ItemInfo> packStoneList = new List<ItemInfo>();
        ItemRoom roomType = ModelManager.Get<BagModel>().GetRoom(ItemRoomEnum.BAG_GOOD);
        List<ItemInfo> allItem = roomType.AllItems;
        for (int i = 0; i < allItem.Count; i++)
        {
            if (IsStone(allItem[i].templateId) && allItem[i].template.SubType == subType)
            {
                packStoneList.Add(allItem[i]);
            }
        }
        packStoneList.Sort((ItemInfo a, ItemInfo b) =>
        {
            return b.level.CompareTo(a.level);
        });
        return packStoneList;
    }

    /// <summary>
    /// Keeps only stones of the given subtype whose template Level is strictly above the reference
    /// stone's config level, highest level first.
    /// </summary>
    public static List<ItemInfo> GetPackHightLevelStoneListBySubType(int subType, int stoneId)
    {
        List<ItemInfo> packStoneList = new List<ItemInfo>();
        ItemRoom roomType = ModelManager.Get<BagModel>().GetRoom(ItemRoomEnum.BAG_GOOD);
        List<ItemInfo> allItem = roomType.AllItems;
        ConfigItemstone csvItemStone = ConfigManager.GetConfig<ConfigItemstone>(stoneId);
        for (int i = 0; i < allItem.Count; i++)
        {
            if (IsStone(allItem[i].templateId) && allItem[i].template.SubType == subType && allItem[i].template.Level > csvItemStone.Level)
            {
                packStoneList.Add(allItem[i]);
            }
        }
        packStoneList.Sort((ItemInfo a, ItemInfo b) =>
        {
            return b.level.CompareTo(a.level);
        });
        return packStoneList;
    }

    /// <summary>
    /// 宝石合成数量是否满足 不足则递归下一级宝石进行合成 返回2个值
    /// </summary>
    /// <param name="itemId">宝石id</param>
    /// <param name="count">宝石合成的数量</param>
    /// <param name="costItems">背包的物品列表</param>
    /// <param name="needId">需要id</param>
    public static int GetStoneItemPos(int itemId, int count, List<ItemPos> costItems, out int needId, int systemType = 1)
    {
        // Recurses down the stone chain: a positive result from GetCostItemPos is multiplied by
        // the upgrade material count and asked of the next lower stone. Example: 2 short with 3
        // materials per upgrade asks for 6 of the lower stone. It stops at the first result of 0
        // or less, or where no lower stone exists, and needId ends as the last id examined.
        ConfigItemstone csvItemStone = ConfigManager.GetConfig<ConfigItemstone>(itemId);
        int currentNum = BagModel.GetCostItemPos(itemId, count, costItems);
        if (currentNum <= 0 || csvItemStone.LastLevelStoneId <= 0)
        {
            needId = itemId;
            return currentNum;
        }
        else
        {
            int lastLevelId = csvItemStone.LastLevelStoneId;
            int lastCount = currentNum * StoneUtil.GetStoneUpgradeMatNum(systemType);
            return GetStoneItemPos(lastLevelId, lastCount, costItems, out needId, systemType);
        }
    }

    /// <summary>
    /// Config 714 rows are [part + 1, level]; returns 0 when the part has no row.
    /// </summary>
    public static int GetEquipPartRefineLevelLimit(int equipPart)
    {
        ConfigConstconfig csvConstConfig = ConfigManager.GetConfig<ConfigConstconfig>(714);
        List<List<int>> constList = StringUtil.FormatStr2Int2D(csvConstConfig.ConstList);
        int refineLevel = 0;
        for (int i = 0; i < constList.Count; i++)
        {
            if (constList[i][0] == equipPart + 1)
            {
                refineLevel = constList[i][1];//所需装备强化等级
                break;
            }
        }
        return refineLevel;
    }

    /// <summary>
    /// Unlike the hole lookups, config 717 rows are matched on lockNum directly, without adding 1;
    /// an unlisted count returns 0.
    /// </summary>
    public static int GetRefineLockMatNum(int lockNum)
    {
        int matNum = 0;
        ConfigConstconfig csvConstConfig = ConfigManager.GetConfig<ConfigConstconfig>(717);
        List<List<int>> constList = StringUtil.FormatStr2Int2D(csvConstConfig.ConstList);
        for (int i = 0; i < constList.Count; i++)
        {
            if (constList[i][0] == lockNum)
            {
                matNum = constList[i][1];//消耗的锁定数量
                break;
            }
        }
        return matNum;
    }

    /// <summary>
    /// The list is 1-based by lock count, so 2 locks read constList[1]. Zero locks cost nothing,
    /// and a count larger than the list also returns 0.
    /// </summary>
    public static int GetRefineLockMoneyNum(int lockNum)
    {
        int moneyNum = 0;
        if (lockNum == 0)
        {
            return moneyNum;
        }
        ConfigConstconfig csvConstConfig = ConfigManager.GetConfig<ConfigConstconfig>(702);
        List<int> constList = StringUtil.FormatStr2IntList(csvConstConfig.ConstList);
        if (lockNum <= constList.Count)
        {
            moneyNum = constList[lockNum - 1];//消耗的锁定价格（1~3）
        }
        return moneyNum;
    }
    #endregion

    #region 圣装

    /// <summary>
    /// Groups Attributes rows [pieceCount, attrId, value] by piece count into flat pairs. Rows
    /// [2,101,50], [2,102,30] and [4,103,10] give {2: [101,50,102,30], 4: [103,10]}. Each group
    /// gets a header and one line per attribute.
    /// </summary>
    public static string GetSuitEffect(int suitId)
    {
        ConfigEquipsuit configSuit = ConfigManager.GetConfig<ConfigEquipsuit>(suitId);
        Dictionary<int, List<int>> attrDic = new Dictionary<int, List<int>>();
        List<List<float>> attrInfoList = configSuit.Attributes;
        for (int i = 0; i < attrInfoList.Count; i++)
        {
            List<float> attrInfo = attrInfoList[i];
            if (attrDic.ContainsKey((int)attrInfo[0]))
            {
                attrDic[(int)attrInfo[0]].Add((int)attrInfo[1]);
                attrDic[(int)attrInfo[0]].Add((int)attrInfo[2]);
            }
            else
            {
                attrDic.Add((int)attrInfo[0], new List<int>() { (int)attrInfo[1], (int)attrInfo[2] });
            }
        }

        string rspStr = string.Empty;
        var e = attrDic.GetEnumerator();
        while (e.MoveNext())
        {
            int key = e.Current.Key;
            List<int> attrList = e.Current.Value;
            rspStr += string.Format(LanguageManager.GetWord(1000188), key);
            // i counts attribute pairs while j walks the flat list two entries at a time;
            // continuation lines are indented to line up under the first.
            for (int i = 0, j = 0; i < attrList.Count / 2; i++, j = j + 2)
            {
                int attriId = attrList[j];
                string attriName = AttriUtil.GetAttriNameById(attriId);
                string attriValue = AttriUtil.GetAttriValue(attriId, attrList[j + 1]);
                rspStr += string.Format("{0}{1}+{2}", i == 0 ? "" : "            ", attriName, attriValue);
                rspStr += "\n";
            }
            // When enough pieces of this suit are worn, the text built so far, including earlier
            // groups, is wrapped in green.
            if (GetBodySuitNum(suitId) >= key)
            {
                rspStr = string.Format("<color=#098e2b>{0}</color>", rspStr);
            }
            rspStr += "\n";
        }
        return rspStr;
    }

    /// <summary>
    /// Config 721 holds three names indexed by suit type minus 1, and needKH adds 【】 around the
    /// name. A suit type outside 1–3 gives an empty string; a missing suit gives error text instead
    /// of throwing.
    /// </summary>
    public static string GetEquipFixName(int suitId, bool needKH = true)
    {
        string rspStr = "";
        ConfigConstconfig csvConstConfig = ConfigManager.GetConfig<ConfigConstconfig>(721);
        ConfigEquipsuit csvSuit = ConfigManager.GetConfig<ConfigEquipsuit>(suitId);
        if (csvSuit == null)
        {
            Debug.LogError("套装数据不存在" + suitId);
            return "wrong suitid" + suitId;
        }

        List<string> constList = StringUtil.FormatStr2List(csvConstConfig.ConstList);
        if (needKH)
        {
            if (csvSuit.Type == EquipUtil.SUIT_TYPE_1)
            {
                rspStr = string.Format("【{0}】", constList[0]);
            }
            else if (csvSuit.Type == EquipUtil.SUIT_TYPE_2)
            {
                rspStr = string.Format("【{0}】", constList[1]);
            }
            else if (csvSuit.Type == EquipUtil.SUIT_TYPE_3)
            {
                rspStr = string.Format("【{0}】", constList[2]);
            }
        }
        else
        {
            if (csvSuit.Type == EquipUtil.SUIT_TYPE_1)
            {
                rspStr = constList[0];
            }
            else if (csvSuit.Type == EquipUtil.SUIT_TYPE_2)
            {
                rspStr = constList[1];
            }
            else if (csvSuit.Type == EquipUtil.SUIT_TYPE_3)
            {
                rspStr = constList[2];
            }
        }

        return rspStr;
    }

    // 返回圣装使用的索引，默认使用中级
    public static int GetEquipSuitRealIndex(int index)
    {
        // Swaps 1 and 2 and leaves every other index unchanged: 1 gives 2, 2 gives 1, and 0 gives
        // 0.
        var retIndex = index;
        // 中级圣装用高级的文字
        if (index == 1)
        {
            retIndex = 2;
        }// 高级圣装用中级的文字
        else if(index == 2)
        {
            retIndex = 1;

        }
        return retIndex;
    }

    public static string GetEquipFixNameByIndex(int index, bool needKH = true)
    {
        string rspStr = "";
        // The swapped index reads the 0-based config list directly, so 0 reads entry 0, 1 reads
        // entry 2 and 2 reads entry 1.
        index = GetEquipSuitRealIndex(index);
        ConfigConstconfig csvConstConfig = ConfigManager.GetConfig<ConfigConstconfig>(721);
        List<string> constList = StringUtil.FormatStr2List(csvConstConfig.ConstList);
        if (needKH)
        {
            rspStr = string.Format("【{0}】", constList[index]);
        }
        else
        {
            rspStr = constList[index];
        }
        return rspStr;
    }

    /// <summary>
    /// Same lookup as GetEquipFixName, but the suit type is given directly instead of being read
    /// from a suit config.
    /// </summary>
    public static string GetEquipFixNameBySuitType(int suitType, bool needKH = true)
    {
        string rspStr = "";
        ConfigConstconfig csvConstConfig = ConfigManager.GetConfig<ConfigConstconfig>(721);
        List<string> constList = StringUtil.FormatStr2List(csvConstConfig.ConstList);
        if (needKH)
        {
            if (suitType == EquipUtil.SUIT_TYPE_1)
            {
                rspStr = string.Format("【{0}】", constList[0]);
            }
            else if (suitType == EquipUtil.SUIT_TYPE_2)
            {
                rspStr = string.Format("【{0}】", constList[1]);
            }
            else if (suitType == EquipUtil.SUIT_TYPE_3)
            {
                rspStr = string.Format("【{0}】", constList[2]);
            }
        }
        else
        {
            if (suitType == EquipUtil.SUIT_TYPE_1)
            {
                rspStr = constList[0];
            }
            else if (suitType == EquipUtil.SUIT_TYPE_2)
            {
                rspStr = constList[1];
            }
            else if (suitType == EquipUtil.SUIT_TYPE_3)
            {
                rspStr = constList[2];
            }
        }

        return rspStr;
    }

     //是否能合成
    public static bool IsCanForgeSuit(int suitType, int equipId, int equipPart)
    {
        // Suit type 3 is refused for parts 7 and 8. Otherwise the equip can be forged only when
        // its config lists at least one suit-make id, and that config must exist.
        if (suitType == EquipUtil.SUIT_TYPE_3)
        {
            //戒指$手镯部位的装备不能升级到可打造圣装和散件圣装
            if (equipPart == 7 || equipPart == 8)
            {
                return false;
            }
        }
        //不是所有的圣装装备都可以合成
        ConfigItemequip csvEquipBase = ConfigManager.GetConfig<ConfigItemequip>(equipId);
        if (csvEquipBase.EquipSuitMakeId != null && csvEquipBase.EquipSuitMakeId.Count > 0)
        {
            return true;
        }
        return false;
    }
    
    /// <summary>
    /// Only equips whose PartType is 7 or 8 can be advanced.
    /// </summary>
    public static bool IsCanAdvance(int equipId)
    {
        ConfigItemequip csvEquipBase = ConfigManager.GetConfig<ConfigItemequip>(equipId);
        //饰品部位是7 8 只有7 8 可以升级
        return csvEquipBase.PartType == 7 || csvEquipBase.PartType == 8;
    }

    //身上套装数
    public static int GetBodySuitNum(int suitId)
    {
        // Checks every slot in the equipped room, not just 8, and counts the items whose current
        // suit_id equals suitId.
        int bodySuitNum = 0;
        ItemEquipRoom room = ModelManager.Get<BagModel>().Equip;
        for (int i = 0; i < room.RoomSize; i++)
        {
            ItemInfo item = room.GetItem(i);
            if (item != null)
            {
                ItemEquipInfo itemDyna = item as ItemEquipInfo;
                if (null != itemDyna)
                {
                    uint itemSuitID = itemDyna.equipInfo.suit_id;
                    if (itemSuitID == suitId)
                    {
                        bodySuitNum++;
                    }
                }
            }
        }
        return bodySuitNum;
    }

    public static int GetTotalSuitNum(int suitId)
    {
        // Returns the number of pieces the suit config requires, or 0 when the suit id has no row.
        int totalNum = 0;
        ConfigEquipsuit csvEquipsuit = ConfigManager.GetConfig<ConfigEquipsuit>(suitId);
        if (null != csvEquipsuit)
        {
            totalNum = csvEquipsuit.SuitNum;
        }
        return totalNum;
    }

    //打造的suitMakeId -> 散件圣装Id
    private static int GetToSuitId(int suitMakeId)
    {
        // Returns 0 when the make id has no config row.
        int id = 0;
        ConfigEquipsuitmake csvSuitMake = ConfigManager.GetConfig<ConfigEquipsuitmake>(suitMakeId);
        if (null != csvSuitMake)
        {
            id = csvSuitMake.EquipSuitId;
        }
        return id;
    }

    /// <summary>
    /// Only make-id lists of length 2 or 3 are translated, in order; any other length returns null,
    /// and an unknown make id becomes 0 in the result.
    /// </summary>
    public static List<int> GetToSuitList(List<int> toSuitMake)
    {
        if (toSuitMake.Count == 2)
        {
            return new List<int>() { GetToSuitId(toSuitMake[0]), GetToSuitId(toSuitMake[1]) };
        }
        else if (toSuitMake.Count == 3)
        {
            return new List<int>() { GetToSuitId(toSuitMake[0]), GetToSuitId(toSuitMake[1]), GetToSuitId(toSuitMake[2]) };
        }
        return null;
    }

    public static int GetSuitTypeBySuitId(int suitId)
    {
        // Unknown suits report SUIT_TYPE_NONE.
        int suitType = SUIT_TYPE_NONE;
        ConfigEquipsuit csvEquipsuit = ConfigManager.GetConfig<ConfigEquipsuit>(suitId);
        if (null != csvEquipsuit)
        {
            suitType = csvEquipsuit.Type;
        }
        return suitType;
    }


    /// <summary>
    /// 上一个suitType
    /// 部位1~6: 散件 -> None, 2件组合 -> 3件组合, 3件组合 -> 散件
    /// 部位7 8: 散件 -> None, 2件组合 -> 散件
    /// </summary>
    public static int GetPreSuitType(int equipPart, int curSuitType)
    {
        // For parts 1–6 the backward steps are 1 to NONE, 2 to 3 and 3 to 1. For any other part
        // only 1 to NONE and 2 to 1 change. NONE and any unlisted value come back unchanged.
        int preSuitType = curSuitType;
        if (Is1To6Part(equipPart))
        {
            if (curSuitType == SUIT_TYPE_1)
            {
                preSuitType = SUIT_TYPE_NONE;
            }
            else if (curSuitType == SUIT_TYPE_2)
            {
                preSuitType = SUIT_TYPE_3;
            }
            else if (curSuitType == SUIT_TYPE_3)
            {
                preSuitType = SUIT_TYPE_1;
            }
        }
        else
        {
            if (curSuitType == SUIT_TYPE_1)
            {
                preSuitType = SUIT_TYPE_NONE;
            }
            else if (curSuitType == SUIT_TYPE_2)
            {
                preSuitType = SUIT_TYPE_1;
            }
        }
        return preSuitType;
    }

    //下一个suitType
    public static int GetNextSuitType(int equipPart, int curSuitType)
    {
        // Forward cycle: parts 1–6 go NONE, 1, 3, 2 and back to NONE; other parts go NONE, 1, 2
        // and back to NONE. Values outside these cycles, such as 3 on part 7, are returned
        // unchanged.
        int preSuitType = curSuitType;
        if (Is1To6Part(equipPart))
        {
            if (curSuitType == SUIT_TYPE_1)
            {
                preSuitType = SUIT_TYPE_3;
            }
            else if (curSuitType == SUIT_TYPE_2)
            {
                preSuitType = SUIT_TYPE_NONE;
            }
            else if (curSuitType == SUIT_TYPE_3)
            {
                preSuitType = SUIT_TYPE_2;
            }
            else if (curSuitType == SUIT_TYPE_NONE)
            {
                preSuitType = SUIT_TYPE_1;
            }
        }
        else
        {
            if (curSuitType == SUIT_TYPE_1)
            {
                preSuitType = SUIT_TYPE_2;
            }
            else if (curSuitType == SUIT_TYPE_2)
            {
                preSuitType = SUIT_TYPE_NONE;
            }
            else if (curSuitType == SUIT_TYPE_NONE)
            {
                preSuitType = SUIT_TYPE_1;
            }
        }

        return preSuitType;
    }

    #endregion 

    #region 套装进阶分页检测

    /// <summary>
    /// True only when the grid exists and its strength_level is above 0.
    /// </summary>
    public static bool IsEquipPartHasStrong(int equipPart)
    {
        bool isStrong = false;
        EquipGridData gridData = GetEquipGridInfo(equipPart);
        if (null != gridData)
        {
            if (gridData.strength_level > 0)
            {
                isStrong = true;
            }
        }
        return isStrong;
    }

    public static bool Is1To6Part(int equipPart)
    {
        if (equipPart >= 1 && equipPart <= 6)
        {
            return true;
        }
        return false;
    }

    public static bool Is7To8Part(int equipPart)
    {
        if (equipPart >= 7 && equipPart <= 8)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Gives each suit type its position in the parts 1–6 upgrade cycle of GetNextSuitType: type 1
    /// is step 1, type 3 is step 2 and type 2 is step 3. Anything else returns 0.
    /// </summary>
    public static int ChangeSuitTypeToOrder(int suitType)
    {
        int rsp = 0;
        if (suitType == EquipUtil.SUIT_TYPE_1)
        {
            rsp = 1;
        }
        else if (suitType == EquipUtil.SUIT_TYPE_2)
        {
            rsp = 3;
        }
        else if (suitType == EquipUtil.SUIT_TYPE_3)
        {
            rsp = 2;
        }
        return rsp;
    }


    //是否镶嵌宝石
    public static bool IsEquipPartHasInlay(int equipPart)
    {
        // Stops at the first hole, from 0 to GetMaxHoleNum - 1, that StoneUtil reports as filled.
        bool isInlay = false;

        for (int i = 0; i < StoneUtil.GetMaxHoleNum(); i++)
        {
            if (StoneUtil.HasInlayTheHold(equipPart, i))
            {
                isInlay = true;
                break;
            }
        }
        return isInlay;
    }

    //是否淬炼过
    public static bool IsEquipPartHasRefined(int equipPart)
    {
        // A part counts as refined as soon as its grid has any entry in extendattrlist.
        bool hasCuilian = false;
        EquipGridData gridData = GetEquipGridInfo(equipPart);
        if (null != gridData)
        {
            SyncMap cuilianSyncMap = gridData.extendattrlist;
            if (null != cuilianSyncMap && cuilianSyncMap.count > 0)
            {
                hasCuilian = true;
            }
        }
        return hasCuilian;
    }


    /// <summary>
    /// 是否同一套装
    /// </summary>
    public static bool IsSameEquipSuit(ConfigItemequip a, ConfigItemequip b)
    {
        // Lists that are null or empty, or whose lengths differ, never match. Otherwise the first
        // two make ids must match, and the third is compared only when there are three, so each
        // list is expected to hold two or three entries.
        if (null == a.EquipSuitMakeId || null == b.EquipSuitMakeId)
        {
            return false;
        }
        if (a.EquipSuitMakeId.Count == b.EquipSuitMakeId.Count && a.EquipSuitMakeId.Count > 0)
        {
            if (a.EquipSuitMakeId[0] == b.EquipSuitMakeId[0] && a.EquipSuitMakeId[1] == b.EquipSuitMakeId[1])
            {
                if (a.EquipSuitMakeId.Count == 3)
                {
                    return a.EquipSuitMakeId[2] == b.EquipSuitMakeId[2];
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
        }
        else
        {
            return false;
        }
    }

    //是否最高级的套装
    public static bool IsMaxLevelSuit(int suitId)
    {
        // Suit type 2 is treated as the top suit tier.
        return GetSuitTypeBySuitId(suitId) == EquipUtil.SUIT_TYPE_2;
    }

    /// <summary>
    /// 是否高级套装
    /// </summary>
    public static bool IsHightLevelSuit(int suitMakeId, ItemEquipInfo dynamicData)
    {
        // suitMakeId is only checked for a config row; the answer comes from whether the item's
        // current suit config has Type 2.
        bool isHightLevel = false;
        ConfigEquipsuitmake configSuitMake = ConfigManager.GetConfig<ConfigEquipsuitmake>(suitMakeId);
        if (configSuitMake != null)
        {
            ConfigEquipsuit configSuit = ConfigManager.GetConfig<ConfigEquipsuit>((int)dynamicData.equipInfo.suit_id);
            if (configSuit != null)
            {
                if (configSuit.Type == 2)
                {
                    isHightLevel = true;
                }
            }
        }
        return isHightLevel;
    }

    //根据装备id和对应的队列id
    public static ConfigEquipsuitmake GetEquipSuitMakeBySuitId(int equipId, int suitId)
    {
        // Returns the first of the equip's make configs whose EquipSuitId equals suitId, or null
        // when none matches.
        ConfigEquipsuitmake csvEquipSuitMake = null;
        ConfigItemequip csvEquip = ConfigManager.GetConfig<ConfigItemequip>(equipId);
        List<int> makeList = csvEquip.EquipSuitMakeId;
        for (int i = 0; i < makeList.Count; i++)
        {
            ConfigEquipsuitmake itemSuitMake = ConfigManager.GetConfig<ConfigEquipsuitmake>(makeList[i]);
            if (itemSuitMake.EquipSuitId == suitId)
            {
                csvEquipSuitMake = itemSuitMake;
                break;
            }
        }
        return csvEquipSuitMake;
    }
    #endregion
    #region 分页功能等级开放接口
    /// <summary>
    /// 获取返回分页开启等级
    /// </summary>
    public static int GetEquipFuncLevelLimit(int tab,out int level)
    {
        // Maps each tab to its constant config entry. An unknown tab, such as 7, leaves the id at
        // 0, skips the lookup and yields level 0. The return value and the out parameter always
        // carry the same number.
        int nLevel = 0;
        int ConsId = 0; 
        if (tab == EquipUtil.Equip_Streng)
        {
            ConsId = 720;
        }
        else if (tab == EquipUtil.Equip_Refine)
        {
            ConsId = 712;
        }
        else if (tab == EquipUtil.Equip_Advance)
        {
            ConsId = 727;
        }
        else if (tab == EquipUtil.Equip_UpStar)
        {
            ConsId = 729;
        }
        else if (tab == EquipUtil.Equip_StoneInlay)
        {
            ConsId = 711;
        }
        else if (tab == EquipUtil.Equip_StoneRefine)
        {
            ConsId = 730;
        }
        else if (tab == EquipUtil.Equip_Suit)
        {
            ConsId = 713;
        }
        else if (tab == EquipUtil.Equip_NormalCompose)
        {
            ConsId = 726;
        }
        else if (tab == EquipUtil.Equip_HighLevelCompose)
        {
            ConsId = 728;
        }
        else if (tab == EquipUtil.Equip_TattooStoneInlay)
        {
            ConsId = 741;
        }

        if (ConsId != 0)
        {
            ConfigConstconfig csvConstConfig = ConfigManager.GetConfig<ConfigConstconfig>(ConsId);
            nLevel = (int)csvConstConfig.ConstValue;
        }
        level = nLevel;
        return  nLevel;
    }
    #endregion

    /// <summary>
    /// 通过装备的部位类型获取铸灵的id
    /// </summary>
    public static int GetZhuLingIdByEquipPart(int equipPart)
    {
        // Returns the grid's zhuling_id as an int, or 0 when the part has no grid data.
        int zhuLingId = 0;
        EquipGridData equipData = EquipUtil.GetEquipGridInfo(equipPart);
        if (null != equipData)
        {
            zhuLingId = (int)equipData.zhuling_id;
        }
        return zhuLingId;
    }

    /// <summary>
    /// 是否可以进行神器装备解封
    /// </summary>
    /// <param name="equipBaseData">装备的基础表数据</param>
    public static bool IsCanBreakArtifactEquip(ConfigItemequip equipBaseData)
    {
        // Unsealing needs non-empty GodEquipAttr, a part from 1 to 6, and a Rank at or above the
        // value in config 739.
        ConfigConstconfig csvConstConfig = ConfigManager.GetConfig<ConfigConstconfig>(739);
        if (equipBaseData.GodEquipAttr != null && equipBaseData.GodEquipAttr.Count > 0 && EquipUtil.Is1To6Part(equipBaseData.PartType)
        && equipBaseData.Rank >= (int)csvConstConfig.ConstValue)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 是否可以进行神魔灵装备解封
    /// </summary>
    /// <param name="equipBaseData">装备的基础表数据</param>
    public static bool IsCanBreakGodMarkEquip(ConfigItemgodmark equipBaseData)
    {
        // Only requires a non-empty GodEquipAttr list; there is no part or rank check here.
        if (equipBaseData.GodEquipAttr != null && equipBaseData.GodEquipAttr.Count > 0)
        {
            return true;
        }
        return false;
    }
}
