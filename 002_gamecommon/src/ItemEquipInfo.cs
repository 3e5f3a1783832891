/*
 * Holds one equipment item's attributes on the client, built from either server equipment data
 * (EquipInfo) or star equipment data (StarEquip), and keeps them in step with later server
 * changes. Setting equipInfo or starEquipInfo unhooks listeners from the old object, rebuilds the
 * base, extend and strength attribute maps, and hooks listeners onto the new object. Changes to an
 * attribute map rebuild at once, while changes to whole fields are batched through a 0.2 second
 * timer. After a rebuild, an item with a uid marks its bag room slot dirty. The class also scores
 * attributes per career and derives inlay limits from the template level.
 */
using System.Collections.Generic;
using game_common.net_msg;

public class ItemEquipInfo : ItemInfo
{
    /// <summary>
    /// These two fields are static, so every instance shares one per-frame cache of the highest
    /// learned level for each skill sub type.
    /// </summary>
    private static int _lastFrame = -1;
    private static Dictionary<SkillSubType, int> _maxLevelDict = new Dictionary<SkillSubType, int>();
    private EquipInfo _equipInfo;
    private EquipGridData _equipGridData;
    private bool _otherEquip;
    private Dictionary<int, AttrInfo> _baseAttrMap = new Dictionary<int, AttrInfo>();
    private Dictionary<int, AttrInfo> _extendAttrMap = new Dictionary<int, AttrInfo>();
    private Dictionary<int, StoneInfo> _indexToStones = new Dictionary<int, StoneInfo>();
    private Dictionary<int, StoneInfo> _typeToStone = new Dictionary<int, StoneInfo>();
    private Dictionary<int, AttrInfo> _strengthAttrMap = new Dictionary<int, AttrInfo>();
    private int _inlayLevelTotal;
    private StarEquip _starequipInfo;
    /// <summary>
    /// Id of the pending delayed attribute rebuild; 0 means none is scheduled.
    /// </summary>
    private int _attrTick = 0;

    /// <summary>
    /// templateId comes first in the initializer, so template is loaded before the equipInfo setter
    /// runs. uid stays 0, so the setter marks no room slot. isSelf stays false because the
    /// parameterless constructor is used.
    /// </summary>
    public static ItemEquipInfo Get(MsgResponseEquipTips msg)
    {
        return new ItemEquipInfo()
        {
            templateId = msg.itemid,
            isBind = msg.isbind > 0,
            expiryDate = msg.expirydate,
            equipInfo = msg.equipinfo,
            equipGridData = null,
            otherEquip = false,
            findKey = "",
        };
    }

    /// <summary>
    /// Get equip info from ItemInfo.
    /// Usage:
    /// 1. add delegate RegisterFieldUpdateCallBack to SyncMap to make the equipment info is up-to-date .
    /// </summary>
    public static ItemEquipInfo Get(ItemInfo item, EquipInfo equip, EquipGridData gridData = null,
        bool other = false, string findKey = "")
    {
        // The equipInfo assignment goes through its setter, which rebuilds the attribute maps from
        // equip; gridData and the flags are only stored.
        return new ItemEquipInfo()
        {
            templateId = item.templateId,
            isBind = item.isBind,
            expiryDate = item.expiryDate,
            equipInfo = equip,
            equipGridData = gridData,
            otherEquip = other,
            findKey = findKey,
        };
    }

    public static ItemEquipInfo Get(ItemInfo item, StarEquip equip, bool other = false, string findKey = "")
    {
        // The starEquipInfo setter fills the maps from the star config, the star's extend
        // attributes and BigDipperModel.
        return new ItemEquipInfo()
        {
            templateId = item.templateId,
            isBind = item.isBind,
            expiryDate = item.expiryDate,
            starEquipInfo = equip,
            otherEquip = other,
            findKey = findKey,
        };
    }




    private string _findKey = "";

    /// <summary>
    /// just using for ItemRoom
    /// </summary>
    public ItemEquipInfo(BagGrid gridInfo)
        : base(gridInfo)
    {

    }

    public ItemEquipInfo(ConfigItemBase config, int slot)
        : base(config, slot)
    {

    }

    public ItemEquipInfo()
    {

    }

    public Dictionary<int, AttrInfo> baseAttrMap
    {
        get { return _baseAttrMap; }
    }

    public Dictionary<int, AttrInfo> extendAttrMap
    {
        get { return _extendAttrMap; }
    }

    public Dictionary<int, AttrInfo> strengthAttrMap
    {
        get { return _strengthAttrMap; }
    }

    public int score
    {
        // Returns 0 when no equipment data is attached.
        get { return (_equipInfo == null ? 0 : _equipInfo.score); }
    }

    public override int quality
    {
        get
        {
            // With neither data object the template quality is used, or 0 if there is no template.
            // Otherwise template is read directly, and every branch of the switch returns
            // template.Quality.
            if (null == _equipInfo && null == _starequipInfo)
            {
                return null == template ? 0 : template.Quality;
            }

            switch (template.Type)
            {
                case 30:// ItemEnum.GodMarkEquip:
                    return template.Quality;
                case 35:// ItemEnum.Holywing:
                    return template.Quality;
                case 36:// ItemEnum.Godmark:
                    return template.Quality;
                case 37:// ItemEnum.Seat:
                    return template.Quality;
                case 38:// ItemEnum.Houhuan:
                    return template.Quality;
                default:// Equip = 4,
                    return template.Quality;
            }
        }
    }


    public bool NeedShowExp
    {
        get
        {
            if (null == template)
            {
                return false;
            }
            // Returns false in every case.
            return false;//false是为了和服务器统一，因为暂时不做这个功能
        }
    }

    //孔编号——镶嵌到类型
    public Dictionary<int, StoneInfo> stones
    {
        get { return _indexToStones; }
    }

    //镶嵌类型——孔编号
    public Dictionary<int, StoneInfo> type2StonesMap
    {
        get { return _typeToStone; }
    }

    public int numInlayedStone
    {
        get { return _typeToStone.Count; }
    }

    public int GetHoleIndexByStoneType(int stoneType)
    {
        var info = GetStonInfoByType(stoneType);
        // Returns -1 when no stone of this type is inlaid.
        return null == info ? -1 : info.hole_index;
    }

    public bool HasInlayedStone(int stoneType)
    {
        return null != GetStonInfoByType(stoneType);
    }

    public StoneInfo GetStonInfoByType(int stoneType)
    {
        StoneInfo info = null;
        // TryGetValue leaves info null for an absent type, and the two callers above read that as
        // not inlaid.
        _typeToStone.TryGetValue(stoneType, out info);
        return info;
    }

    //是否为珍品
    public override bool IsHighQuality
    {
        // True when any stone is in the hole map, when quality is 4 or higher, or when the base
        // template check holds.
        get { return (stones.Count > 0 || quality >= 4 || base.IsHighQuality); }
    }

    public EquipInfo equipInfo
    {
        get { return _equipInfo; }
        set
        {
            // Unregistering reads _equipInfo, so it has to happen before the swap; otherwise the
            // old object would keep calling into this item.
            if (_equipInfo != null) { UnRegEquipListeners(); }
            _equipInfo = value;
            // The maps are rebuilt before the new listeners are added, so they match the new
            // object by the time a callback can fire.
            UpdateEquipInfo();
            RegEquipListeners();

            SendItemRoomEvent();
        }
    }

    /// <summary>
    /// 用于完美洗炼结果展示
    /// </summary>
    public EquipGridData equipGridData
    {
        get { return _equipGridData; }
        set { _equipGridData = value; }
    }

    public StarEquip starEquipInfo
    {
        get { return _starequipInfo; }
        set
        {
            if (_starequipInfo != null) { UnRegStarEquipListeners(); }
            _starequipInfo = value;
            // Passes nulls because this method also serves as the map callback, and its arguments
            // are ignored.
            UpdateStarEquipAttributes(null, null);
            RegStarEquipListeners();
        }
    }

    public bool otherEquip
    {
        get { return _otherEquip; }
        set { _otherEquip = value; }
    }

    public string findKey
    {
        get { return _findKey; }
        set { _findKey = value; }
    }

    private void UpdateEquipInfo()
    {
        UpdateAttributes();
    }

    private void UpdateAttributes()
    {
        // A direct rebuild makes a pending delayed rebuild redundant, so that rebuild is cancelled
        // first.
        if (_attrTick > 0)
        {
            TimerManager.UnRegist(_attrTick);
            _attrTick = 0;
        }
        _baseAttrMap.Clear();
        _extendAttrMap.Clear();
        // The strength map is only filled for star equipment, so it stays empty on this path.
        _strengthAttrMap.Clear();

        if (_equipInfo == null) { return; }

        if (_equipInfo.baseattr != null)
        {
            var itr = _equipInfo.baseattr.GetMapIEnumerator();
            while (itr.MoveNext())
            {
                // Values are cast with as, so an entry that is not an AttrInfo is stored as null.
                _baseAttrMap[(int)itr.Current.Key] = itr.Current.Value as AttrInfo;
            }
        }

        if (_equipInfo.extendattr != null)
        {
            var itr = _equipInfo.extendattr.GetMapIEnumerator();
            while (itr.MoveNext())
            {
                _extendAttrMap[(int)itr.Current.Key] = itr.Current.Value as AttrInfo;
            }
        }
    }

    private void UpdateStarEquipAttributes(object key, object value)
    {
        _baseAttrMap.Clear();
        _extendAttrMap.Clear();
        _strengthAttrMap.Clear();

        if (_starequipInfo == null) { return; }

        // The star config is looked up by the star data's cid; without it all three maps stay
        // empty.
        ConfigItemstarsequip cfg = ConfigManager.GetConfig<ConfigItemstarsequip>((int)_starequipInfo.cid);
        if (null == cfg) { return; }

        //基础属性
        for (int i = 0; i < cfg.BaseAttr.Count; ++i)
        {
            List<int> list = cfg.BaseAttr[i];
            AttrInfo info = new AttrInfo();
            // Each config row is read as [attribute id, value] and must hold at least two ints; a
            // later row with the same id replaces the earlier one.
            info.attr_id = list[0];
            info.attr_value = list[1];
            if (_baseAttrMap.ContainsKey(info.attr_id))
            {
                _baseAttrMap[info.attr_id] = info;
            }
            else
            {
                _baseAttrMap.Add(info.attr_id, info);
            }
        }

        //附加属性
        if (_starequipInfo.extendattr != null)
        {
            var itr = _starequipInfo.extendattr.GetMapIEnumerator();
            while (itr.MoveNext())
            {
                StarEquipAttr sAttr = itr.Current.Value as StarEquipAttr;
                AttrInfo info = new AttrInfo();
                // Extend entries are keyed by their own attr_id, not by the sync map key.
                info.attr_id = sAttr.attr_id;
                info.attr_value = sAttr.attr_value;
                if (_extendAttrMap.ContainsKey(info.attr_id))
                {
                    _extendAttrMap[info.attr_id] = info;
                }
                else
                {
                    _extendAttrMap.Add(info.attr_id, info);
                }
            }
        }

        //计算炼星属性
        BigDipperModel bd = ModelManager.Get<BigDipperModel>();
        // Without BigDipperModel the strength map stays empty, while the base and extend maps are
        // kept.
        if (bd == null) { return; }
        List<List<int>> strengthAttrs = bd.GetStrengthAttributes(_starequipInfo);
        if (null != strengthAttrs)
        {
            foreach (List<int> list in strengthAttrs)
            {
                AttrInfo info = new AttrInfo();
                info.attr_id = list[0];
                info.attr_value = list[1];
                // A repeated attribute id keeps only its last value.
                if (_strengthAttrMap.ContainsKey(info.attr_id))
                {
                    _strengthAttrMap[info.attr_id] = info;
                }
                else
                {
                    _strengthAttrMap.Add(info.attr_id, info);
                }
            }
        }
    }

    /// <summary>
    /// Drops both sets of listeners and any pending timer, so the item stops reacting once it is
    /// destroyed.
    /// </summary>
    public override void OnDestroy()
    {
        UnRegStarEquipListeners();
        UnRegEquipListeners();
        if (_attrTick > 0)
        {
            TimerManager.UnRegist(_attrTick);
            _attrTick = 0;
        }
    }

    public override int uid
    {
        get { return base.uid; }
        set
        {
            // The base constructors assign uid after templateId, so this override already sees the
            // template. C# field initializers have run by then, so the attribute maps exist.
            base.uid = value;
            UpdateDynamicData();
        }
    }

    public override void UpdateDynamicData()
    {
        if (template == null) { return; }

        // Only Equip and HolyEquip reload their data by uid; other equipment types keep whatever
        // equipInfo was given to them.
        switch ((ItemEnum)template.Type)
        {
            case ItemEnum.Equip:
            case ItemEnum.HolyEquip:
                // This goes through the equipInfo setter, so listeners move to the new object and
                // the maps are rebuilt.
                equipInfo = EquipUtil.GetEquipInfo(uid);
                break;
        }
    }

    private void RegEquipListeners()
    {
        if (_equipInfo == null) { return; }

        // When the map exists, its add, delete and update events rebuild at once. When it is null,
        // a field callback waits for the field to be assigned and then schedules a delayed
        // rebuild.
        if (_equipInfo.baseattr != null)
        {
            _equipInfo.baseattr.AddOnAddCallBack(OnUpdateAttr);
            _equipInfo.baseattr.AddOnDelCallBack(OnUpdateAttr);
            _equipInfo.baseattr.AddOnUpdateCallBack(OnUpdateAttr);
        }
        else
        {
            _equipInfo.RegisterFieldUpdateCallBack("baseattr", OnAttrsUpdate);
        }

        if (_equipInfo.extendattr != null)
        {
            _equipInfo.extendattr.AddOnAddCallBack(OnUpdateAttr);
            _equipInfo.extendattr.AddOnDelCallBack(OnUpdateAttr);
            _equipInfo.extendattr.AddOnUpdateCallBack(OnUpdateAttr);
        }
        else
        {
            _equipInfo.RegisterFieldUpdateCallBack("extendattr", OnAttrsUpdate);
        }

        // A has_verify change only marks the slot, while a stoneinfo change schedules a delayed
        // rebuild.
        _equipInfo.RegisterFieldUpdateCallBack("has_verify", OnField);
        _equipInfo.RegisterFieldUpdateCallBack("stoneinfo", OnAttrsUpdate);

    }

    private void RegStarEquipListeners()
    {
        if (_starequipInfo == null) { return; }

        // Only extend attributes are watched. Base attributes come from config, and strength
        // attributes are recomputed only when the rebuild runs.
        if (_starequipInfo.extendattr != null)
        {
            _starequipInfo.extendattr.AddOnAddCallBack(UpdateStarEquipAttributes);
            _starequipInfo.extendattr.AddOnDelCallBack(UpdateStarEquipAttributes);
            _starequipInfo.extendattr.AddOnUpdateCallBack(UpdateStarEquipAttributes);
        }
    }

    private void UnRegStarEquipListeners()
    {
        if (_starequipInfo == null) { return; }

        if (_starequipInfo.extendattr != null)
        {
            _starequipInfo.extendattr.RemoveOnAddCallBack(UpdateStarEquipAttributes);
            _starequipInfo.extendattr.RemoveOnDelCallBack(UpdateStarEquipAttributes);
            _starequipInfo.extendattr.RemoveOnUpdateCallBack(UpdateStarEquipAttributes);
        }
    }

    private void UnRegEquipListeners()
    {
        if (_equipInfo == null) { return; }

        if (_equipInfo.baseattr != null)
        {
            _equipInfo.baseattr.RemoveOnAddCallBack(OnUpdateAttr);
            _equipInfo.baseattr.RemoveOnDelCallBack(OnUpdateAttr);
            _equipInfo.baseattr.RemoveOnUpdateCallBack(OnUpdateAttr);
        }

        else { _equipInfo.RemoveFieldUpdateCallBack("baseattr", OnAttrsUpdate); }

        if (_equipInfo.extendattr != null)
        {
            _equipInfo.extendattr.RemoveOnAddCallBack(OnUpdateAttr);
            _equipInfo.extendattr.RemoveOnDelCallBack(OnUpdateAttr);
            _equipInfo.extendattr.RemoveOnUpdateCallBack(OnUpdateAttr);
        }
        else
        {
            _equipInfo.RemoveFieldUpdateCallBack("extendattr", OnAttrsUpdate);
        }

        _equipInfo.RemoveFieldUpdateCallBack("stoneinfo", OnAttrsUpdate);
    }

    private void OnAttrsUpdate()
    {
        // While a rebuild is pending, further calls are ignored, so a burst of changes within 0.2
        // seconds produces a single rebuild.
        if (_attrTick > 0) { return; }
        _attrTick = TimerManager.Regist(0.2f, OnDelayAttrTick, 1);
    }

    private void OnDelayAttrTick(int id)
    {
        // Cleared before the rebuild so UpdateAttributes does not unregister the timer that just
        // fired, and later changes can schedule a new one.
        _attrTick = 0;
        UpdateAttributes();
        SendItemRoomEvent();
    }

    private void SendItemRoomEvent()
    {
        // Only items with a positive uid mark a slot; roomType and slot come from the base item.
        if (uid > 0)
        {
            var room = ModelManager.Get<BagModel>().GetRoom(roomType);
            if (room != null)
            {
                room.SetDirty(3, slot);
            }
        }
    }

    private void OnField()
    {
        SendItemRoomEvent();
    }

    private void OnUpdateAttr(object key, object value)
    {
        UpdateAttributes();

        SendItemRoomEvent();
    }

    private void OnUpdateStoneInfo(object key, object value)
    {
        SendItemRoomEvent();
    }

    /// <summary>
    /// 宝石支持的类型
    /// </summary>
    public virtual List<int> GetSupportStoneTypes()
    {
        var cfgEquip = template as ConfigItemequip;
        if (cfgEquip == null) { return null; }

        // Equipment below InlayOpenLevel supports no stones, and PartType is lowered by one before
        // the lookup.
        if (cfgEquip.Level < InlayOpenLevel) { return null; }

        return StoneUtil.GetSupportStoneTypes(cfgEquip.PartType - 1, 1);
    }

    public virtual int InlayOpenLevel
    {
        get { return 30; } //装备镶嵌开放等级
    }

    public virtual int NumDefHoles
    {
        get { return 6; } //数量6个孔
    }

    public virtual int InlayLevelMax
    {
        get
        {
            if (template == null || template.Level < InlayOpenLevel)
            {
                return 0;
            }
            // Level 45 gives 4, level 30 gives 3, and level 29 gives 0 through the check above.
            return template.Level / 10;
        }
    }

    public float GetScore(int attributeID, float attributeValue)
    {
        var attributeConf = ConfigManager.GetConfig<ConfigAttributedefinenew>(attributeID);
        if(attributeConf == null)
        {
            return 0;
        }

        var careerType = GetOwnerCareerType();
        // An attribute with a positive attrScoreType scores only for the matching career; a value
        // of 0 or less scores for every career.
        if (attributeConf.attrScoreType > 0 && attributeConf.attrScoreType != careerType)
        {
            return 0;
        }

        // A value of 120 with a scoreRatio of 0.5 scores 60.
        var score = attributeValue * attributeConf.scoreRatio;
        return score;
    }

    protected virtual int GetOwnerCareerType() //装备所有者的职业类型,装备界面应该按照选定的职业策划
    {
        // Defaults to 1 when no player data is synced. If the career config for model_id is
        // missing, model_id itself is returned.
        int careerType = 1;
        if (RoleControl.SelfData != null && RoleControl.SelfData.SyncData != null
            && RoleControl.SelfData.SyncData.player != null)
        {
            careerType = RoleControl.SelfData.SyncData.player.model_id;
            var careerCfg = ConfigManager.GetConfig<ConfigCareerconfig>(RoleControl.SelfData.SyncData.player.model_id);
            if (careerCfg != null)
            {
                careerType = careerCfg.CareerType;
            }
        }
        return careerType;
    }

    protected virtual float GetCareerFactor(int careerType, float attributeScoreRatio)// 技能系数
    {
        float ret = 1;
        var skillModel = ModelManager.Get<SkillLearnModel>();
        if (skillModel != null && skillModel._allSkillInfoDic != null)
        {
            if (_maxLevelDict == null)
            {
                _maxLevelDict = new Dictionary<SkillSubType, int>();
                _maxLevelDict[SkillSubType.SkillNormal] = 1;
                _maxLevelDict[SkillSubType.SkillMain] = 1;
                _maxLevelDict[SkillSubType.SkillSupport] = 1;
                _maxLevelDict[SkillSubType.SkillSuper] = 1;
            }
            // The shared cache is recomputed at most once per frame. Each level resets to 1 and
            // then takes the highest learned level among skills of that sub type; sub types
            // outside the four keys are skipped.
            if (_lastFrame != UnityEngine.Time.frameCount)
            {
                _lastFrame = UnityEngine.Time.frameCount;
                _maxLevelDict[SkillSubType.SkillNormal] = 1;
                _maxLevelDict[SkillSubType.SkillMain] = 1;
                _maxLevelDict[SkillSubType.SkillSupport] = 1;
                _maxLevelDict[SkillSubType.SkillSuper] = 1;

                var everySkillInfo = skillModel._allSkillInfoDic;
                foreach (var everyKV in everySkillInfo)
                {
                    var skillType = (SkillSubType)everyKV.Key;
                    if (_maxLevelDict.ContainsKey(skillType))
                    {
                        var skillKV = everyKV.Value;
                        foreach (var skillKV2 in skillKV)
                        {
                            if (skillKV2.Value.level > _maxLevelDict[skillType])
                            {
                                _maxLevelDict[skillType] = skillKV2.Value.level;
                            }
                        }
                    }
                }
            }
            // Each sub type adds its weight times the levels above 1, divided by 100. Normal at 51
            // with the others at 1 gives 1 + 0.3 × 50 / 100 = 1.15.
            ret = 1 + 0.3f * (_maxLevelDict[SkillSubType.SkillNormal] - 1) / 100
                + 0.25f * (_maxLevelDict[SkillSubType.SkillMain] - 1) / 100
                + 0.15f * (_maxLevelDict[SkillSubType.SkillSupport] - 1) / 100
                + 0.3f * (_maxLevelDict[SkillSubType.SkillSuper] - 1) / 100;
        }
        return ret;
    }

    protected virtual float GetXiulianFactor(int careerType, float attributeScoreRatio)// 修炼系数
    {
        float ret = 1;
        if (RoleControl.SelfData != null && RoleControl.SelfData.SyncData != null && RoleControl.SelfData.SyncData.final_fight_attr != null)
        {
            var fe100 = GetAttributeValue(100);
            var fe101 = GetAttributeValue(101);
            var fe102 = GetAttributeValue(102);
            // Levels 10, 5 and 0 for types 100, 101 and 102 give 0.2, 0.1 and 0, so the factor is
            // 1.2 × 1.06 = 1.272.
            ret = (1 + fe100 * 1) * (1 + fe101 * 0.6f + fe102 * 0.4f);
        }
        return ret;
    }

    protected float GetAttributeValue(int type)
    {
        // Each level is worth 0.02, so level 10 returns 0.2; the result is 0 when any link in the
        // sync chain is null.
        float ret = 0;
        var snModel = ModelManager.Get<SkillLearnModel>();
        if (RoleControl.SelfData != null
            && RoleControl.SelfData.SyncData != null
            && RoleControl.SelfData.SyncData.syncselfset != null
            && RoleControl.SelfData.SyncData.syncselfset.nei_gong_sync_data != null
            && RoleControl.SelfData.SyncData.syncselfset.nei_gong_sync_data.neigongmap != null)
        {
            var localNeiGongMap = RoleControl.SelfData.SyncData.syncselfset.nei_gong_sync_data.neigongmap;
            // The map entry is cast with as, so a missing type leaves it null and adds no level.
            var localGongFaInfo = localNeiGongMap.GetValue(type) as NeiGongSync;
            if (localGongFaInfo != null) { ret = localGongFaInfo.nei_gong_level * 0.02f; }
        }
        return ret;
    }

    public bool IsSuit
    {
        // A suit_id of 0 means the equipment belongs to no suit.
        get { return (_equipInfo != null && _equipInfo.suit_id != 0); }
    }

    public bool IsAssignSuit(int suitType)
    {
        if (_equipInfo != null)
        {
            // Returns false without equipment data or when no suit config exists for suit_id.
            var suit = ConfigManager.GetConfig<ConfigEquipsuit>((int)_equipInfo.suit_id);
            if (suit != null)
            {
                return suit.Type == suitType;
            }
        }
        return false;
    }

    //仙装形象ID
    public int god_model_id
    {
        // Returns 0 when no equipment data is attached.
        get { return _equipInfo == null ? 0 : _equipInfo.model_id; }
    }

    //神铠铭文数量，	背包展示用
    public int starNum
    {
        get
        {
            if (extendAttrMap != null)
            {
                // Returns how many extend attributes the map currently holds.
                return extendAttrMap.Count;
            }
            else if (template.Type == 36)
            {
                return (template as ConfigItemgodmark).StarNum;
            }
            return 0;
        }
    }

    //翅膀阶数, 背包展示用
    public int rankNum
    {
        get
        {
            if (null == template) { return 0; }
            // Non-equip templates make the cast null, so they have rank 0.
            var data = template as ConfigItemequip;
            return null == data ? 0 : data.Rank;
        }
    }
}
