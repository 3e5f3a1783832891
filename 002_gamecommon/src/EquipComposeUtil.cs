/*
 * Finds equipment compose recipes and the bag items that can serve as their materials, and keeps
 * the player's current material picks. Recipes are found either by an id built from compose type,
 * part and career, by a direct id, by the id of the item they produce, or by scanning one type's
 * rows for matching rank, star, quality and material part. Material candidates come from separate
 * item rooms or models for each category, each checked by its own condition method. Shared static
 * state holds two slot-selection lists, the currently selected recipe and a per-type recipe cache.
 * A recipe's rate rows map a material count to a success rate.
 */
using System.Collections.Generic;

/// <summary>
/// Static class, so every caller shares the same selections, selected recipe and cache; state
/// persists until a caller clears or replaces it.
/// </summary>
public static class EquipComposeUtil
{
    /// <summary>
    /// Fetched once, when the class is first initialised, and reused by every bag-room lookup
    /// below; it is never fetched again.
    /// </summary>
    private static BagModel _bagModel = ModelManager.Get<BagModel>();

    /// <summary>
    /// Material slots picked on the main compose view. Kept free of duplicates by SelectEquipMat
    /// and changed only through the methods below or through the list that the getter returns.
    /// </summary>
    private static List<int> _curSelectEquipMatList = new List<int>();
    /// <summary>
    /// Second, independent slot list for the extra-equipment view; it has no link to the main list.
    /// </summary>
    private static List<int> _curSelectExtraEquipMatList = new List<int>();
    /// <summary>
    /// Compose-type ids numbered 1 to 11. They are plain mutable statics, not const, so a caller
    /// could reassign them.
    /// </summary>
    public static int ComposeType_NormalCompose = 1;//普通装备合成
    public static int ComposeType_JewelryCompose = 2;//饰品合成
    public static int ComposeType_JewelryAdvance = 3;//饰品进阶
    public static int ComposeType_JewlryUpgrade = 4;//饰品升级
    public static int ComposeType_GodEquipCompose = 5;//神装合成
    public static int ComposeType_CharmsCompose = 6;//符文合成
    public static int ComposeType_GodMarkCompose = 7;//神印合成
    public static int ComposeType_BigDipper = 8;//星装合成
    public static int ComposeType_HolyEquip = 9;//神器合成
    public static int ComposeType_PetEquip = 10;//宠物装备
    public static int ComposeType_MountEquip = 11;//坐骑装备

    #region 装备/宝石合成 检测是否满足条件
    /// <summary>
    /// 是否满足获取装备列表的条件
    /// </summary>
    /// <param name="info"></param>
    /// <param name="career"></param>
    /// <param name="sex"></param>
    /// <param name="rank"></param>
    /// <param name="star"></param>
    /// <param name="quality"></param>
    /// <param name="equipParts"></param>
    /// <param name="isBind"></param>
    /// <returns></returns>
    public static bool IsRightCondition(ItemEquipInfo info, int career, int sex, int rank, int star, int quality, List<int> equipParts, int bindState)
    {
        // Explicit cast: info.template must be a ConfigItemequip or this throws
        // InvalidCastException.
        ConfigItemequip equipCfg = (ConfigItemequip)info.template;


        // Career 0 and sex -1 act as wildcards. Rank, star and quality must match exactly, and
        // star is compared against ExtendAttrNum.
        bool isCareer = career == 0 || (equipCfg.Career == career);
        bool isSex = sex == -1 ||(equipCfg.Sex == sex);
        bool isRank = equipCfg.Rank == rank;
        bool isStar = equipCfg.ExtendAttrNum == star;
        bool isQuanlity = equipCfg.Quality == quality;
        // A null or empty part list accepts every part.
        bool isPart = equipParts == null || equipParts.Count == 0 || equipParts.Contains(equipCfg.PartType);


        // Bind state is 0 for unbound and 1 for bound, matching the bindState encoding where -1
        // accepts both.
        int bind = info.isBind ? 1 : 0;
        bool isBind = bindState == -1 || bindState == bind; //绑定状态在1或0的情况下都合格


        // Every check runs before the combined result is returned. Example: career 0, sex -1, rank
        // 3, star 2, quality 4, parts null, bindState -1 accepts any item whose config has Rank 3,
        // ExtendAttrNum 2 and Quality 4.
        return isCareer && isSex && isRank && isStar && isQuanlity && isPart && isBind;
    }

    /// <summary>
    /// 获取符合当前合成公式对应装备条件的所有装备列表
    /// </summary>
    /// <param name="career"></param>
    /// <param name="sex"></param>
    /// <param name="rank"></param>
    /// <param name="star"></param>
    /// <param name="quality"></param>
    /// <param name="equipParts">如果为null,那么不判断是否合格部位</param>
    /// <param name="isBind">-1代表可以绑定或不绑定，0代表非绑定，1代表绑定</param>
    /// <returns></returns>
    public static List<ItemEquipInfo> GetPackEquipsBy(int career, int sex, int rank, int star, int quality, List<int> equipParts = null, int bindState = -1)
    {
        List<ItemEquipInfo> equipList = new List<ItemEquipInfo>();
        // Only the main bag room is scanned, so equipped items and items in the other rooms are
        // never offered.
        ItemRoom packRoom = _bagModel.GetRoom(ModelConst.Room_Type_Bag);
        //获取背包里所有道具列表，并遍历，如果是装备并满足条件则添加到列表中
        List<ItemInfo> itemInfoList = packRoom.AllItems;
        for (int i = 0; i < itemInfoList.Count; i++)
        {
            // The as-cast drops bag items that are not equipment, so IsRightCondition only
            // receives ItemEquipInfo objects.
            ItemEquipInfo info = itemInfoList[i] as ItemEquipInfo;
            if (info != null && IsRightCondition(info, career, sex, rank, star, quality, equipParts, bindState))
            {
                equipList.Add(info);
            }
        }

        // A fresh list in bag order. It is empty, not null, when nothing matches.
        return equipList;
    }

    /// <summary>
    /// Selects bag equipment by template id instead of by attributes. Each bag item is added at
    /// most once, but several items sharing a listed template are all returned.
    /// </summary>
    public static List<ItemEquipInfo> GetPackEquipsBy(List<int> equipList)
    {
        List<ItemEquipInfo> packEquipList = new List<ItemEquipInfo>();
        ItemRoom packRoom = _bagModel.GetRoom(ModelConst.Room_Type_Bag);
        //获取背包里所有道具列表，并遍历，如果是装备并满足条件则添加到列表中
        List<ItemInfo> itemInfoList = packRoom.AllItems;

        // A null id list yields an empty result rather than an exception.
        if (equipList != null)
        {
            for (int i = 0; i < itemInfoList.Count; i++)
            {
                ItemEquipInfo info = itemInfoList[i] as ItemEquipInfo;
                if (info != null && equipList.Contains(info.templateId))
                {
                    packEquipList.Add(info);
                }
            }
        }

        return packEquipList;
    }

    /// <summary>
    /// 获取装备分解合成基础表
    /// </summary>
    /// <param name="equipComposeTypeId">合成类型,1：普通装备合成；2：饰品合成；3：饰品进阶合成；4：饰品升级合成</param>
    /// <param name="equipPart">部位类型</param>
    /// <param name="targetCareer">目标职业0：无职业要求，1：战士职业，2：法师职业，3：道士职业</param>
    /// <returns></returns>
    public static ConfigEquipcompose GetComposeBaseDataBy(int equipComposeTypeId, int equipPart, int targetCareer = 0)
    {
        // Part is shifted by one before being packed into the id. Callers pass the raw part and
        // must not add the one themselves.
        equipPart = equipPart + 1;
        // Packs type, part and career into one config id. Example: type 2, part 3, career 1 gives
        // part 4, then (2*10+4)*10000+1 = 240001. The fields stay separate only while part+1 is 0
        // to 9 and career is below 10000.
        int type = (equipComposeTypeId * 10 + equipPart) * 10000 + targetCareer;

        ConfigEquipcompose data = ConfigManager.GetConfig<ConfigEquipcompose>(type);

        return data;
    }

    /// <summary>
    /// Direct lookup for callers that already hold a full recipe id.
    /// </summary>
    public static ConfigEquipcompose GetComposeBaseDataBy(int equipComposeId)
    {
        int id = equipComposeId;

        ConfigEquipcompose data = ConfigManager.GetConfig<ConfigEquipcompose>(id);

        return data;
    }

    /// <summary>
    /// 选中材料
    /// </summary>
    public static void ClearSelectEquipMat()
    {
        // Resets the main selection, typically before a new recipe's materials are picked.
        _curSelectEquipMatList.Clear();
    }

    public static void SelectEquipMat(int slot)
    {
        // Contains check keeps each slot at most once, so selecting an already selected slot
        // changes nothing.
        if (!_curSelectEquipMatList.Contains(slot))
            _curSelectEquipMatList.Add(slot);
    }

    public static void UnSelectEquipMat(int slot)
    {
        // Removing a slot that is not selected is a no-op.
        if (_curSelectEquipMatList.Contains(slot))
            _curSelectEquipMatList.Remove(slot);
    }

    public static List<int> GetCurSelectEquipMatList()
    {
        // Returns the live list, not a copy, so a caller that edits it bypasses the duplicate
        // check and sees later selection changes.
        return _curSelectEquipMatList;
    }

    /// <summary>
    /// 额外装备界面的选中材料
    /// </summary>
    public static void ClearSelectExtraEquipMat()
    {
        // Clears only the extra-view selection; the main list is untouched.
        _curSelectExtraEquipMatList.Clear();
    }

    public static void SelectExtraEquipMat(int slot)
    {
        // Same duplicate guard as SelectEquipMat, applied to the extra list.
        if (!_curSelectExtraEquipMatList.Contains(slot))
            _curSelectExtraEquipMatList.Add(slot);
    }

    public static void UnSelectExtraEquipMat(int slot)
    {
        if (_curSelectExtraEquipMatList.Contains(slot))
            _curSelectExtraEquipMatList.Remove(slot);
    }

    /// <summary>
    /// Also returns the live list instead of a copy.
    /// </summary>
    public static List<int> GetCurSelectExtraEquipMatList()
    {
        return _curSelectExtraEquipMatList;
    }

    /// <summary>
    /// 装备进阶最大数量
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public static int GetEquipMatMaxNum(List<List<int>> data)
    {
        // Reads column 0 of the last row, so the rows must be sorted by ascending material count.
        // An empty table throws ArgumentOutOfRangeException.
        return data[data.Count - 1][0];
    }

    /// <summary>
    /// 装备进阶最小数量
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public static int GetEquipMatMinNum(List<List<int>> data)
    {
        // Column 0 of the first row; the same ordering and non-empty rule as the maximum applies.
        return data[0][0];
    }

    /// <summary>
    /// 获取合成成功的概率
    /// </summary>
    /// <param name="data"></param>
    /// <param name="num"></param>
    /// <returns></returns>
    public static int GetComposeSuccessRate(List<List<int>> data, int num)
    {
        // Stays 0 when no row matches, so an unlisted count reads as a zero rate.
        int probability = 0;

        for (int i = 0; i < data.Count; i++)
        {
            // Rows are [count, rate] and the first exact count match wins. Example: rows
            // [[2,30],[3,60],[4,100]] give 60 for num 3 and 0 for num 5.
            if (data[i][0] == num)
            {
                probability = data[i][1];
                break;
            }
        }

        return probability;
    }

    ///当前选中的配方表
    private static ConfigEquipcompose _curSelectEquipComposeBaseData;
    /// <summary>
    /// Stores a single shared recipe reference that GetCurSelectEquipComposeBaseData hands back to
    /// any caller. Passing null clears it.
    /// </summary>
    public static void SetCurSelectEquipComposeBaseData(ConfigEquipcompose data)
    {
        _curSelectEquipComposeBaseData = data;
    }

    public static ConfigEquipcompose GetCurSelectEquipComposeBaseData()
    {
        return _curSelectEquipComposeBaseData;
    }
    /// <summary>
    /// 根据成功后的装备id获取合成表数据
    /// </summary>
    /// <param name="successId"></param>
    /// <returns></returns>
    public static ConfigEquipcompose GetComposeBaseDataBySuccessId(int successId)
    {
        ConfigEquipcompose data = null;
        // Scans every compose row on each call. There is no cache, unlike the per-type lookup
        // below.
        List<ConfigBase> datas = ConfigManager.GetConfigs<ConfigEquipcompose>();
        for (int i = 0; i < datas.Count; i++)
        {
            ConfigEquipcompose d = datas[i] as ConfigEquipcompose;
            // The first row whose product matches wins. If no row matches, null is returned.
            if (d.SuccessId == successId)
            {
                data = d;
                break;
            }
        }

        return data;
    }
    #endregion

    #region 装备进阶
    /// <summary>
    /// 判定该装备是否满足装备进阶中的装备条件
    /// </summary>
    /// <param name="equipInfo"></param>
    /// <returns></returns>
    public static bool IsCanShowInShengJie(ItemEquipInfo equipInfo)
    {
        // Threshold list read from const config 723 and re-parsed on every call.
        ConfigConstconfig constCfg = ConfigManager.GetConfig<ConfigConstconfig>(723);
        ConfigItemequip itemEquipCfg = (ConfigItemequip)equipInfo.template;
        // The comma list must hold at least three integers, in the order rank, ExtendAttrNum,
        // quality; fewer entries make the indexing below throw.
        List<int> limitConditions = StringUtil.FormatStr2IntList(constCfg.ConstList, ',');
        // All three values must reach their threshold (>=), unlike the exact matches used by the
        // compose filters.
        if (itemEquipCfg.Rank >= limitConditions[0] && itemEquipCfg.ExtendAttrNum >= limitConditions[1] && itemEquipCfg.Quality >= limitConditions[2])
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// 判定该装备是否满足装备升星中的装备条件
    /// </summary>
    /// <param name="equipInfo"></param>
    /// <returns></returns>
    public static bool IsCanShowInShengXing(ItemEquipInfo equipInfo)
    {
        // Same check as IsCanShowInShengJie but with thresholds from const config 724.
        ConfigConstconfig constCfg = ConfigManager.GetConfig<ConfigConstconfig>(724);
        ConfigItemequip itemEquipCfg = (ConfigItemequip)equipInfo.template;
        List<int> limitConditions = StringUtil.FormatStr2IntList(constCfg.ConstList, ',');
        if (itemEquipCfg.Rank >= limitConditions[0] && itemEquipCfg.ExtendAttrNum >= limitConditions[1] && itemEquipCfg.Quality >= limitConditions[2])
        {
            return true;
        }

        return false;
    }
    #endregion

    #region 装备合成
    /// <summary>
    /// Cache of compose rows keyed by compose type. A type's list is built the first time that type
    /// is requested and is never refreshed. An empty list is cached for a type with no rows.
    /// </summary>
    private static Dictionary<int, List<ConfigEquipcompose>> _equipComposeBaseDatas = new Dictionary<int, List<ConfigEquipcompose>>();
    /// <summary>
    /// 通过合成类型、装备部位、装备阶数、装备星级、装备品质获得装备合成表
    /// </summary>
    /// <param name="type"></param>
    /// <param name="equipPart"></param>
    /// <param name="rank"></param>
    /// <param name="star"></param>
    /// <param name="quality"></param>
    /// <param name="bindState"></param>
    /// <returns></returns>
    public static ConfigEquipcompose GetComposeBaseDataBy(int type, int equipPart, int rank, int star, int quality, int bindState = -1)
    {
        ConfigEquipcompose data = null;

        // Lazily filters the full compose table down to this type, so later calls for the same
        // type skip the full scan.
        if (!_equipComposeBaseDatas.ContainsKey(type))
        {
            List<ConfigBase> datas = ConfigManager.GetConfigs<ConfigEquipcompose>();
            List<ConfigEquipcompose> equipComposeCfgs = new List<ConfigEquipcompose>();
            ConfigEquipcompose equipComposeCfg = null;
            for (int i = 0; i < datas.Count; i++)
            {
                equipComposeCfg = datas[i] as ConfigEquipcompose;
                if (equipComposeCfg.Type == type)
                {
                    equipComposeCfgs.Add(equipComposeCfg);
                }
            }
            _equipComposeBaseDatas.Add(type, equipComposeCfgs);
        }

        // The cache is filtered by Type already, so every row here has the requested type.
        List<ConfigEquipcompose> typeCfgs = _equipComposeBaseDatas[type];
        for ( int i = 0; i < typeCfgs.Count; i++)
        {
            ConfigEquipcompose cfg = typeCfgs[i];
            bool isType = cfg.Type == type;
            if (isType)
            {
                // Rank, star and quality must each equal the arguments exactly before the part is
                // tested.
                bool isRank = cfg.Rank == rank;
                if (isRank)
                {
                    bool isStar = cfg.Star == star;
                    if (isStar)
                    {
                        bool isQuality = cfg.Quality == quality;
                        if (isQuality)
                        {
                            // A row with no material parts accepts any part. equipPart is compared
                            // as given, without the +1 shift that the id-building overload
                            // applies.
                            bool isMatPart = cfg.MaterialPart == null || cfg.MaterialPart.Count == 0 || cfg.MaterialPart.Contains(equipPart);
                            if (isType && isMatPart && isRank && isStar && isQuality)
                            {
                                // The first matching row in config order is taken. Null is
                                // returned when none matches.
                                data = cfg;
                                break;
                            }
                        }
                    }
                }
            }
        }


        return data;
    }
    #endregion

    #region 装备分解合成 检测是否满足条件
    /// <summary>
    /// 是否满足获取装备列表的条件
    /// </summary>
    /// <param name="info"></param>
    /// <param name="career"></param>
    /// <param name="sex"></param>
    /// <param name="star"></param>
    /// <param name="quality"></param>
    /// <param name="equipParts"></param>
    /// <param name="isBind"></param>
    /// <returns></returns>
    public static bool IsStarsEquipRightCondition(ItemEquipInfo info, int career, int sex, int star, int quality, List<int> equipParts, int bindState)
    {
        // Requires info.template to be a ConfigItemstarsequip; otherwise the cast throws.
        ConfigItemstarsequip starsEquipcfg = (ConfigItemstarsequip)info.template;

        // Unlike IsRightCondition, each failed check returns at once, and no rank check exists for
        // these items.
        bool isCareer = career == 0 || (starsEquipcfg.Career == career);
        if (!isCareer) { return false; }
        bool isSex = sex == -1 || (starsEquipcfg.Sex == sex);
        if (!isSex) { return false; }
        // Star is again compared against ExtendAttrNum.
        bool isStar = starsEquipcfg.ExtendAttrNum == star;
        if (!isStar) { return false; }
        bool isQuanlity = starsEquipcfg.Quality == quality;
        if (!isQuanlity) { return false; }
        int bind = info.isBind ? 1 : 0;
        bool isBind = bindState == -1 || bindState == bind; //绑定状态在1或0的情况下都合格
        if (!isBind) { return false; }
        bool isPart = equipParts == null || equipParts.Count == 0 || equipParts.Contains(starsEquipcfg.PartType);
        if (!isPart) { return false; }


        // Only reached when every check has passed, so this expression is always true here.
        return isCareer && isSex && isStar && isQuanlity && isPart && isBind;
    }

    /// <summary>
    /// 获取符合当前合成公式对应装备条件的所有装备列表
    /// </summary>
    /// <param name="career"></param>
    /// <param name="sex"></param>
    /// <param name="star"></param>
    /// <param name="quality"></param>
    /// <param name="equipParts">如果为null,那么不判断是否合格部位</param>
    /// <param name="isBind">-1代表可以绑定或不绑定，0代表非绑定，1代表绑定</param>
    /// <returns></returns>
    public static List<ItemEquipInfo> GetStarsEquipsBy(int career, int sex, int star, int quality, List<int> equipParts = null, int bindState = -1)
    {
        List<ItemEquipInfo> equipList = new List<ItemEquipInfo>();
        // Candidates come from the BigDipper model's item list, not from a bag room.
        BigDipperModel bigDipperModel = ModelManager.Get<BigDipperModel>();
        // A missing model returns null rather than an empty list, so callers must handle both
        // outcomes.
        if (bigDipperModel == null) { return null; }
        List<BigDipperItemVo> packRoom = bigDipperModel.ItemHelper.GetBagsItemList(-1, -1);
        //获取背包里所有道具列表，并遍历，如果是星辉装备并满足条件则添加到列表中
        List<BigDipperItemVo> itemInfoList = packRoom;
        for (int i = 0; i < itemInfoList.Count; i++)
        {
            // The item is taken from each entry's ItemInfom; entries that are not equipment are
            // skipped by the as-cast.
            ItemEquipInfo itemInfo = itemInfoList[i].ItemInfom as ItemEquipInfo;
            if (itemInfo != null && IsStarsEquipRightCondition(itemInfo, career, sex, star, quality, equipParts, bindState))
            {
                equipList.Add(itemInfo);
            }
        }

        return equipList;
    }
    #endregion

    /// <summary>
    /// Filter for items whose template is ConfigItemholyequip. Star is compared against StarNum,
    /// not ExtendAttrNum, and each failed check returns at once.
    /// </summary>
    public static bool IsHolyEquipRightCondition(ItemEquipInfo info, int career, int sex, int star, int quality, List<int> equipParts, int bindState)
    {
        ConfigItemholyequip holyEquipcfg = (ConfigItemholyequip)info.template;

        bool isCareer = career == 0 || (holyEquipcfg.Career == career);
        if (!isCareer) { return false; }
        bool isSex = sex == -1 || (holyEquipcfg.Sex == sex);
        if (!isSex) { return false; }
        bool isStar = holyEquipcfg.StarNum == star;
        if (!isStar) { return false; }
        bool isQuanlity = holyEquipcfg.Quality == quality;
        if (!isQuanlity) { return false; }
        int bind = info.isBind ? 1 : 0;
        bool isBind = bindState == -1 || bindState == bind; //绑定状态在1或0的情况下都合格
        if (!isBind) { return false; }
        bool isPart = equipParts == null || equipParts.Count == 0 || equipParts.Contains(holyEquipcfg.PartType);
        if (!isPart) { return false; }


        // Always true when reached, because every failing check has already returned.
        return isCareer && isSex && isStar && isQuanlity && isPart && isBind;
    }

    /// <summary>
    /// 获取符合当前合成公式对应装备条件的所有装备列表
    /// </summary>
    /// <param name="career"></param>
    /// <param name="sex"></param>
    /// <param name="star"></param>
    /// <param name="quality"></param>
    /// <param name="equipParts">如果为null,那么不判断是否合格部位</param>
    /// <param name="isBind">-1代表可以绑定或不绑定，0代表非绑定，1代表绑定</param>
    /// <returns></returns>
    public static List<ItemEquipInfo> GetHolyEquipsBy(int career, int sex, int star, int quality, List<int> equipParts = null, int bindState = -1)
    {
        List<ItemEquipInfo> equipList = new List<ItemEquipInfo>();
        // Scans only the holy bag room, so items held elsewhere are not offered as materials.
        ItemRoom packRoom = _bagModel.GetRoom(ModelConst.Room_Type_HolyBag);
        //获取背包里所有道具列表，并遍历，如果是神器装备并满足条件则添加到列表中
        List<ItemInfo> itemInfoList = packRoom.AllItems;
        for (int i = 0; i < itemInfoList.Count; i++)
        {
            ItemEquipInfo info = itemInfoList[i] as ItemEquipInfo;
            if (info != null && IsHolyEquipRightCondition(info, career, sex, star, quality, equipParts, bindState))
            {
                equipList.Add(info);
            }
        }

        return equipList;
    }

    #region 神印合成 检测是否满足条件
    /// <summary>
    /// Filter for items whose template is ConfigItemgodmark. Star is checked against StarNum, with
    /// the same early-return order as the holy filter.
    /// </summary>
    public static bool IsGodMarkEquipRightCondition(ItemEquipInfo info, int career, int sex, int star, int quality, List<int> equipParts, int bindState)
    {
        ConfigItemgodmark godMarkCfg = (ConfigItemgodmark)info.template;

        bool isCareer = career == 0 || (godMarkCfg.Career == career);
        if (!isCareer) { return false; }
        bool isSex = sex == -1 || (godMarkCfg.Sex == sex);
        if (!isSex) { return false; }
        bool isStar = godMarkCfg.StarNum == star;
        if (!isStar) { return false; }
        bool isQuanlity = godMarkCfg.Quality == quality;
        if (!isQuanlity) { return false; }
        int bind = info.isBind ? 1 : 0;
        bool isBind = bindState == -1 || bindState == bind; //绑定状态在1或0的情况下都合格
        if (!isBind) { return false; }
        bool isPart = equipParts == null || equipParts.Count == 0 || equipParts.Contains(godMarkCfg.PartType);
        if (!isPart) { return false; }


        return isCareer && isSex && isStar && isQuanlity && isPart && isBind;
    }

    /// <summary>
    /// 获取符合当前合成公式对应装备条件的所有装备列表
    /// </summary>
    /// <param name="career"></param>
    /// <param name="sex"></param>
    /// <param name="star"></param>
    /// <param name="quality"></param>
    /// <param name="equipParts">如果为null,那么不判断是否合格部位</param>
    /// <param name="isBind">-1代表可以绑定或不绑定，0代表非绑定，1代表绑定</param>
    /// <returns></returns>
    public static List<ItemEquipInfo> GetGodMarkEquipsBy(int career, int sex, int star, int quality, List<int> equipParts = null, int bindState = -1)
    {
        List<ItemEquipInfo> equipList = new List<ItemEquipInfo>();
        // Candidates come from the ShenyinBag room only.
        ItemRoom packRoom = _bagModel.GetRoom(ModelConst.Room_Type_ShenyinBag);
        //获取背包里所有道具列表，并遍历，如果是神印装备并满足条件则添加到列表中
        List<ItemInfo> itemInfoList = packRoom.AllItems;
        for (int i = 0; i < itemInfoList.Count; i++)
        {
            ItemEquipInfo info = itemInfoList[i] as ItemEquipInfo;
            if (info != null && IsGodMarkEquipRightCondition(info, career, sex, star, quality, equipParts, bindState))
            {
                equipList.Add(info);
            }
        }

        return equipList;
    }
    #endregion

    #region 宠物装备合成 检测是否满足条件
    /// <summary>
    /// Filter for items whose template is ConfigItempetequip. The star argument is not compared
    /// here; only career, sex, quality, bind state and part filter the item.
    /// </summary>
    public static bool IsPetEquipRightCondition(ItemEquipInfo info, int career, int sex, int star, int quality, List<int> equipParts, int bindState)
    {
        ConfigItempetequip petEquipCfg = (ConfigItempetequip)info.template;

        bool isCareer = career == 0 || (petEquipCfg.Career == career);
        if (!isCareer) { return false; }
        bool isSex = sex == -1 || (petEquipCfg.Sex == sex);
        if (!isSex) { return false; }
        bool isQuanlity = petEquipCfg.Quality == quality;
        if (!isQuanlity) { return false; }
        int bind = info.isBind ? 1 : 0;
        bool isBind = bindState == -1 || bindState == bind; //绑定状态在1或0的情况下都合格
        if (!isBind) { return false; }
        bool isPart = equipParts == null || equipParts.Count == 0 || equipParts.Contains(petEquipCfg.PartType);
        if (!isPart) { return false; }


        // Always true when reached, since each failed check has already returned.
        return isCareer && isSex && isQuanlity && isPart && isBind;
    }

    /// <summary>
    /// 获取符合当前合成公式对应装备条件的所有装备列表
    /// </summary>
    /// <param name="career"></param>
    /// <param name="sex"></param>
    /// <param name="star"></param>
    /// <param name="quality"></param>
    /// <param name="equipParts">如果为null,那么不判断是否合格部位</param>
    /// <param name="isBind">-1代表可以绑定或不绑定，0代表非绑定，1代表绑定</param>
    /// <returns></returns>
    public static List<ItemEquipInfo> GetPetEquipsBy(int career, int sex, int star, int quality, List<int> equipParts = null, int bindState = -1)
    {
        List<ItemEquipInfo> equipList = new List<ItemEquipInfo>();
        // Scans the pet-equipment bag room; the star argument is passed through but has no effect
        // on the result.
        ItemRoom packRoom = _bagModel.GetRoom(ModelConst.Room_Type_PetEquipBag);
        //获取背包里所有道具列表，并遍历，如果是宠物装备并满足条件则添加到列表中
        List<ItemInfo> itemInfoList = packRoom.AllItems;
        for (int i = 0; i < itemInfoList.Count; i++)
        {
            ItemEquipInfo itemInfo = itemInfoList[i] as ItemEquipInfo;
            if (itemInfo != null && IsPetEquipRightCondition(itemInfo, career, sex, star, quality, equipParts, bindState))
            {
                equipList.Add(itemInfo);
            }
        }

        return equipList;
    }
    #endregion
    #region 坐骑装备合成 检测是否满足条件
    /// <summary>
    /// Filter for items whose template is ConfigItemmountequip. Like the pet filter, it ignores
    /// star and checks career, sex, quality, bind state and part.
    /// </summary>
    public static bool IsMountEquipRightCondition(ItemEquipInfo info, int career, int sex, int star, int quality, List<int> equipParts, int bindState)
    {
        ConfigItemmountequip mountEquipCfg = (ConfigItemmountequip)info.template;

        bool isCareer = career == 0 || (mountEquipCfg.Career == career);
        if (!isCareer) { return false; }
        bool isSex = sex == -1 || (mountEquipCfg.Sex == sex);
        if (!isSex) { return false; }
        bool isQuanlity = mountEquipCfg.Quality == quality;
        if (!isQuanlity) { return false; }
        int bind = info.isBind ? 1 : 0;
        bool isBind = bindState == -1 || bindState == bind; //绑定状态在1或0的情况下都合格
        if (!isBind) { return false; }
        bool isPart = equipParts == null || equipParts.Count == 0 || equipParts.Contains(mountEquipCfg.PartType);
        if (!isPart) { return false; }


        return isCareer && isSex && isQuanlity && isPart && isBind;
    }

    /// <summary>
    /// 获取符合当前合成公式对应装备条件的所有装备列表
    /// </summary>
    /// <param name="career"></param>
    /// <param name="sex"></param>
    /// <param name="star"></param>
    /// <param name="quality"></param>
    /// <param name="equipParts">如果为null,那么不判断是否合格部位</param>
    /// <param name="isBind">-1代表可以绑定或不绑定，0代表非绑定，1代表绑定</param>
    /// <returns></returns>
    public static List<ItemEquipInfo> GetMountEquipsBy(int career, int sex, int star, int quality, List<int> equipParts = null, int bindState = -1)
    {
        List<ItemEquipInfo> equipList = new List<ItemEquipInfo>();
        // Only the mount-equipment bag room is scanned.
        ItemRoom packRoom = _bagModel.GetRoom(ModelConst.Room_Type_MountEquipBag);
        //获取背包里所有道具列表，并遍历，如果是坐骑装备并满足条件则添加到列表中
        List<ItemInfo> itemInfoList = packRoom.AllItems;
        for (int i = 0; i < itemInfoList.Count; i++)
        {
            ItemEquipInfo itemInfo = itemInfoList[i] as ItemEquipInfo;
            if (itemInfo != null && IsMountEquipRightCondition(itemInfo, career, sex, star, quality, equipParts, bindState))
            {
                equipList.Add(itemInfo);
            }
        }

        return equipList;
    }
    #endregion

    #region 符文合成 检测是否满足条件
    /// <summary>
    /// 是否满足获取装备列表的条件
    /// </summary>
    /// <param name="info"></param>
    /// <param name="quality"></param>
    /// <param name="equipParts"></param>
    /// <returns></returns>
    public static bool IsCharmsEquipRightCondition(RuneItemInfo info, int quality, List<int> equipParts)
    {
        // Runes are matched on quality plus RuneType, which plays the part role; career, sex, star
        // and bind state are not considered.
        bool isQuanlity = info.runeCfg.Quality == quality;
        bool isPart = equipParts == null || equipParts.Count == 0 || equipParts.Contains(info.runeCfg.RuneType);

        return isQuanlity && isPart;
    }

    /// <summary>
    /// 获取符合当前合成公式对应装备条件的所有装备列表
    /// </summary>
    /// <param name="quality"></param>
    /// <param name="equipParts">如果为null,那么不判断是否合格部位</param>
    /// <returns></returns>
    public static List<RuneItemInfo> GetCharmsEquipsBy(int quality, List<int> equipParts = null)
    {
        List<RuneItemInfo> equipList = new List<RuneItemInfo>();
        RuneModel runeModel = ModelManager.Get<RuneModel>();
        // Iterates the rune model's dictionary, so the result follows dictionary enumeration
        // order, not bag slot order.
        Dictionary<int, RuneItemInfo> packRoom = runeModel.getRuneItemInfoDic;
        //获取背包里所有道具列表，并遍历，如果是符文装备并满足条件则添加到列表中
        foreach (KeyValuePair<int, RuneItemInfo> item in packRoom)
        {
            RuneItemInfo itemInfo = item.Value;
            ConfigRune rune = item.Value.runeCfg;
            // Entries without a rune config, and runes whose isInsert flag is set, are skipped
            // before the quality and type checks.
            if (rune != null && !itemInfo.isInsert && IsCharmsEquipRightCondition(itemInfo, quality, equipParts))
            {
                equipList.Add(itemInfo);
            }
        }

        return equipList;
    }
    #endregion
}
