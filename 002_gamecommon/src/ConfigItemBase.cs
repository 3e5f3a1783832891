/*
 * Serves as the shared base for item config rows, holding the item fields and adding lookups into
 * other configs. Gift-present data, gain ways and the use deployment are each built on first
 * access through ConfigManager or ItemDeploy. Each is cached per instance once the result is
 * non-null. Big-type membership comes from one static dictionary that inverts every
 * ConfigBigtypeitem row. That dictionary is built once and serves BigTypes, IsBigType and the
 * static helpers.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// The underscore fields are protected and hidden from the Unity inspector. The public virtual
/// properties are auto-properties with their own storage, so properties and fields hold separate
/// values unless a subclass overrides the properties.
/// </summary>
[System.Serializable]
public class ConfigItemBase : ConfigBase
{
    #region 自定义字段
    [HideInInspector]
    protected string _ItemName;
    [HideInInspector]
    protected string _Descript;
    [HideInInspector]
    protected string _Folder;
    [HideInInspector]
    protected string _Icon;
    [HideInInspector]
    protected string _FragmentIcon;
    [HideInInspector]
    protected float _ScaleValue;
    [HideInInspector]
    protected int _ResModelId;
    [HideInInspector]
    protected string _TypeName;
    [HideInInspector]
    protected byte _Type;
    [HideInInspector]
    protected byte _SubType;
    [HideInInspector]
    protected byte _Quality;
    [HideInInspector]
    protected short _Level;
    [HideInInspector]
    protected int _Sex;
    [HideInInspector]
    protected int _Career;
    [HideInInspector]
    protected int _SortId;
    [HideInInspector]
    protected bool _CanUse;
    [HideInInspector]
    protected short _UseLevel;
    [HideInInspector]
    protected short _UseLevelMax;
    [HideInInspector]
    protected short _IteratorNum;
    [HideInInspector]
    protected bool _CanPutDep;
    [HideInInspector]
    protected bool _CanBatchUse;
    [HideInInspector]
    protected bool _CanCompose;
    [HideInInspector]
    protected byte _DecId;
    [HideInInspector]
    protected bool _BuyBinding;
    [HideInInspector]
    protected bool _UseBinding;
    [HideInInspector]
    protected string _ExpiryDate;
    [HideInInspector]
    protected string _OutputWay;
    [HideInInspector]
    protected string _UseCondition;
    [HideInInspector]
    protected int _SellPrice;
    [HideInInspector]
    protected int _showQuickUse;
    [HideInInspector]
    protected List<string> _clientUse;
    [HideInInspector]
    protected List<string> _clientUseFemale;
    [HideInInspector]
    protected List<int> _gainWays;
    [HideInInspector]
    protected int _nimbus;
    [HideInInspector]
    protected int _petItemType;
    [HideInInspector]
    protected bool _ForbidInBattle;
    [HideInInspector]
    protected List<List<int>> _Requirements;
    [HideInInspector]
    protected List<List<int>> _CoinEffects;
    [HideInInspector]
    protected bool _ForbidUseCrossServer;
    [HideInInspector]
    protected int _PetExp;
    [HideInInspector]
    protected List<string> _Args;

    [HideInInspector]
    protected int _ProductID;

    public virtual string ItemName { get; set; }
    public virtual string Descript { get; set; }
    public virtual string Folder { get; set; }
    public virtual string Icon { get; set; }
    public virtual string FragmentIcon { get; set; }
    public virtual float ScaleValue { get; set; }
    public virtual int ResModelId { get; set; }
    public virtual string TypeName { get; set; }
    public virtual byte Type { get; set; }
    public virtual byte SubType { get; set; }
    public virtual byte Quality { get; set; }
    public virtual short Level { get; set; }
    public virtual int Sex { get; set; }
    public virtual int Career { get; set; }
    public virtual int SortId { get; set; }
    public virtual bool CanUse { get; set; }
    public virtual short UseLevel { get; set; }
    public virtual short UseLevelMax { get; set; }
    public virtual short IteratorNum { get; set; }
    public virtual bool CanPutDep { get; set; }
    public virtual bool CanBatchUse { get; set; }
    public virtual bool CanCompose { get; set; }
    public virtual byte DecId { get; set; }
    public virtual bool BuyBinding { get; set; }
    public virtual bool UseBinding { get; set; }
    public virtual string ExpiryDate { get; set; }
    public virtual string OutputWay { get; set; }
    public virtual string UseCondition { get; set; }
    public virtual int SellPrice { get; set; }
    public virtual int showQuickUse { get; set; }
    public virtual List<string> clientUse { get; set; }
    public virtual List<string> clientUseFemale { get; set; }
    public virtual List<int> gainWays { get; set; }
    public virtual int nimbus { get; set; }
    public virtual int petItemType { get; set; }
    public virtual bool ForbidInBattle { get; set; }
    public virtual List<List<int>> Requirements { get; set; }
    public virtual List<List<int>> CoinEffects { get; set; }
    public virtual bool ForbidUseCrossServer { get; set; }
    public virtual int PetExp { get; set; }
    public virtual List<string> Args { get; set; }
    public virtual int ProductID { get; set; }
    /// <summary>
    /// True exactly when cfgPresent finds a ConfigGiftpresent for this item's ID.
    /// </summary>
    public virtual bool CanPresent { get { return (null != cfgPresent); } }

    private ConfigGiftpresent _cfgGiftPresent;
    public ConfigGiftpresent cfgPresent
    {
        get
        {
            // The config is looked up by ID on first access. A null result is not cached, so an
            // item with no gift config repeats the lookup on every call.
            if (_cfgGiftPresent == null) { _cfgGiftPresent = ConfigManager.GetConfig<ConfigGiftpresent>(ID); }
            return _cfgGiftPresent;
        }
    }

    public bool CanSell { get { return false; } }

    /// <summary>
    /// Reads the protected field _nimbus, not the nimbus property. Because CanSell is always false,
    /// _nimbus = 5 gives true, while 0 or below gives false.
    /// </summary>
    public bool canBreak { get { return (_nimbus > 0) && (!CanSell); } }

    private List<ConfigGainitemway> _gainWayList;
    public List<ConfigGainitemway> gainwayList
    {
        get
        {
            // The list is built once from the gainWays property, and only when gainWays holds at
            // least one ID. With gainWays null or empty, the getter returns null and tries again
            // on the next access.
            if (_gainWayList == null && gainWays != null && gainWays.Count > 0)
            {
                _gainWayList = new List<ConfigGainitemway>();
                for (int i = 0; i < gainWays.Count; i++)
                {
                    // Adds one entry per ID, in the same order as gainWays, holding whatever
                    // GetConfig returns for that ID.
                    ConfigGainitemway item = ConfigManager.GetConfig<ConfigGainitemway>(gainWays[i]);
                    _gainWayList.Add(item);
                }
            }
            return _gainWayList;
        }
    }

    private ItemDeploy _useDeploy;
    public ItemDeploy useDeploy
    {
        get
        {
            // The deployment is built from the protected fields _clientUse and _clientUseFemale,
            // not from the properties, and only when _clientUse has entries.
            if (_useDeploy == null && _clientUse != null && _clientUse.Count > 0)
            {
                // The sex check applies only when a female variant exists. Sex 0 picks _clientUse
                // and sex 1 picks _clientUseFemale. Any other value adds nothing, so GetUseDeploy
                // receives an empty list.
                if (_clientUseFemale != null && _clientUseFemale.Count > 0)
                {
                    // The player's sex is read once, at first build. The cached result is not
                    // rebuilt if the value changes later.
                    int sex = RoleControl.SelfData.SyncData.sex;
                    if (sex == 0)
                    {
                        TEMP_LIST.Add(_clientUse);
                    }
                    else if (sex == 1)
                    {
                        TEMP_LIST.Add(_clientUseFemale);
                    }
                }
                else
                {
                    TEMP_LIST.Add(_clientUse);
                }

                _useDeploy = ItemDeploy.GetUseDeploy(TEMP_LIST);
                // TEMP_LIST is static and shared by every item. It must be emptied right after
                // use, or the next build would also see this item's lists.
                TEMP_LIST.Clear();
            }

            // A null from GetUseDeploy is not cached, so the build repeats on the next access.
            return _useDeploy;
        }
    }

    public bool IsZhenpin
    {
        get { return null != ConfigManager.GetConfig<ConfigZhenpin>(ID); }
    }

    public List<int> BigTypes
    {
        get { return GetBigTypes(ID); }
    }

    public bool IsBigType(int bigtype)
    {
        return CheckIsBigType(ID, bigtype);
    }

    /// <summary>
    /// A scratch outer list reused by all instances to pass one list to GetUseDeploy.
    /// </summary>
    private static readonly List<List<string>> TEMP_LIST = new List<List<string>>();
    private static Dictionary<int, List<int>> s_bigtypeDict;
    private static Dictionary<int, List<int>> BigtypeDict
    {
        get
        {
            // The index is built once and then reused, so configs loaded afterwards are not
            // reflected in it.
            if (s_bigtypeDict != null) { return s_bigtypeDict; }

            // Inverts ConfigBigtypeitem so that each item ID maps to the IDs of every big type
            // whose ItemList contains it. For example, if big type 3 lists items 100 and 101 and
            // big type 7 lists item 100, the result is 100 → [3, 7] and 101 → [3].
            s_bigtypeDict = new Dictionary<int, List<int>>();
            List<ConfigBase> configs = ConfigManager.GetConfigs<ConfigBigtypeitem>();
            // A null config list leaves the dictionary empty, and the empty dictionary is still
            // cached.
            int configCount = (configs != null) ? configs.Count : 0;
            int listCount = 0;
            int itemid = 0;
            for (int i = 0; i < configCount; i++)
            {
                ConfigBigtypeitem cfgBigtype = configs[i] as ConfigBigtypeitem;

                listCount = (cfgBigtype.ItemList != null) ? cfgBigtype.ItemList.Count : 0;
                for (int j = 0; j < listCount; j++)
                {
                    itemid = cfgBigtype.ItemList[j];

                    List<int> bigtypes = null;
                    if (!s_bigtypeDict.TryGetValue(itemid, out bigtypes))
                    {
                        s_bigtypeDict[itemid] = bigtypes = new List<int>();
                    }

                    // An item listed twice in one ItemList gets that big type ID added twice.
                    bigtypes.Add(cfgBigtype.ID);
                }
            }

            return s_bigtypeDict;
        }
    }

    public static List<int> GetBigTypes(int itemid)
    {
        List<int> ret = null;
        // Returns null for an item that belongs to no big type. Otherwise it returns the cached
        // list itself, so changes made by a caller alter later lookups.
        BigtypeDict.TryGetValue(itemid, out ret);

        return ret;
    }

    public static bool CheckIsBigType(int itemid, int bigtype)
    {
        List<int> bigtypes = null;
        BigtypeDict.TryGetValue(itemid, out bigtypes);

        // Returns false for an unknown item. Otherwise it does a linear Contains over that item's
        // big type IDs.
        return (bigtypes != null) && bigtypes.Contains(bigtype);
    }
    #endregion
}
