/*
 * Runtime state of one fashion outfit: its config, the dye variants listed in dressID, ownership,
 * expiry and a dye map from cloth ID to unlock state. A variant counts as unlocked only when its
 * map state is Coloringed. Counting, the next cloth to unlock, attribute totals and the
 * affordability checks all derive from that one test. The first dress ID is the default cloth: its
 * cost activates the outfit, and its attributes are the fallback when nothing is dyed.
 */
using UnityEngine;
using System.Collections.Generic;
using game_common.net_msg;
using System.Text;
public class FashionItemInfo
{
    private int _fashionId;
    private ConfigFashiondress _fashionCfg;
    private bool _isEquip;
    private bool _isGet;
    private int _unlockTime;
    private int _expiredTime;
    private int _curUsingClothId;
    private ColorHSV _hairColorData;
    private SyncMap _clothDyeDic;

    private ConfigFashiondressdata _defaultClothCfg;

    private BagModel _bagModel;

    private List<ConfigFashiondressdata> _coloringClothCfgs = new List<ConfigFashiondressdata>();
    private List<int> _contianClothIds = new List<int>();
    private StringBuilder _attriSB = new StringBuilder();
    List<AttriInfo> tempAttriInfoList = new List<AttriInfo>();
    /// <summary>
    /// The config for fashionId must exist, since dressID is read without a check. Each dress ID in
    /// order gets its cloth config in _coloringClothCfgs, and the first becomes the default cloth.
    /// </summary>
    public FashionItemInfo(int fashionId)
    {
        _fashionId = fashionId;
        _fashionCfg = ConfigManager.GetConfig<ConfigFashiondress>(fashionId);
        var keys = _fashionCfg.dressID;
        for (int i = 0; i < keys.Count; i++)
        {
            int key = keys[i];
            var config = ConfigManager.GetConfig<ConfigFashiondressdata>(key);
            _coloringClothCfgs.Add(config);
            if (i == 0)
            {
                _defaultClothCfg = config;
            }
        }
        _contianClothIds = keys;
        _bagModel = ModelManager.Get<BagModel>();
    }

    /// <summary>
    /// 解锁并有颜色的件数
    /// </summary>
    public int UnlockClothCount()
    {
        // Counts dye-map entries whose state equals Coloringed; with no map the count is 0.
        int count = 0;
        if (_clothDyeDic!=null)
        {
            var enumerator = _clothDyeDic.GetMapIEnumerator();
            while (enumerator.MoveNext())
            {
                int unLockState = (int)enumerator.Current.Value;
                if (unLockState == (int)FashionConfig.UnlockState.Coloringed)
                {
                    count++;
                }
            }
        }
        
        return count;
    }
    /// <summary>
    /// 是否解锁了所有衣服
    /// </summary>
    public bool IsAllUnlockCloth()
    {
        int unlockCount=UnlockClothCount();
        // True when the Coloringed count equals the number of configured dress IDs; e.g. 3 dresses
        // with 2 dyed gives false.
        if (unlockCount == _fashionCfg.dressID.Count)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 获取时效的字符
    /// </summary>
    public string GetValidStr()
    {
        string str = "";
        // An expiry of 0 means the outfit never expires.
        if (_expiredTime == 0)
        {
            return LanguageManager.GetWord(1000593);//永久
        }
        else
        {
            // Remaining seconds are floored to whole days: 90000 s shows 1 day, and anything under
            // 86400 s shows 0 days.
            int timeRemain = _expiredTime - Util.GetServerTime();
            if (timeRemain > 0)
            {
                int daySecond = 60 * 60 * 24;
                int day = timeRemain / daySecond;
                str = string.Format(LanguageManager.GetWord(1000594), day);
            }
            else
            {
                str = LanguageManager.GetWord(1000281);//过期
            }
        }
        return str;
    }
    /// <summary>
    /// 根据配置表里存的当前等级属性和下一等级属性之差计算得出，
    /// 所以新衣服解锁时，number通常大于prenumber,且没有消重，直接添加为对应值
    /// </summary>
    public List<AttriInfo> GetAllUnlockClothAttriInfoList(bool needAddDefaultClothAttri=false)
    {
        // Adds the attributes of each cloth that CheckClothUnlock reports as dyed, in dress order.
        // With none found and the flag set, the default cloth's attributes are used. The returned
        // list is the instance's buffer and is cleared on the next call.
        tempAttriInfoList.Clear();
        for (int i = 0; i < _coloringClothCfgs.Count; i++)
        {
            ConfigFashiondressdata cfg = _coloringClothCfgs[i];
            int id = cfg.ID;
            if (cfg != null && cfg.attribute!=null)
            {
                bool unLocked= CheckClothUnlock(id);
                if (unLocked)
                {
                    AttriUtil.GetAttriInfoList(cfg.attribute, tempAttriInfoList);
                }
            }
        }
        if (tempAttriInfoList.Count == 0)
        {
            if (needAddDefaultClothAttri)
            {
                AttriUtil.GetAttriInfoList(defaultClothCfg.attribute, tempAttriInfoList);
            }
        }
        return tempAttriInfoList;
    }

    /// <summary>
    /// Returns the first cloth in dress order that is not yet dyed, or null once all are.
    /// </summary>
    public ConfigFashiondressdata GetNextUnlockCloth()
    {
        for (int i = 0; i < _coloringClothCfgs.Count; i++)
        {
            ConfigFashiondressdata cfg = _coloringClothCfgs[i];
            int id = cfg.ID;
            bool unLocked = CheckClothUnlock(id);
            if (!unLocked)
            {
                return cfg;
            }
        }
        return null;
    }
    public string GetAttriStr(int clothId)
    {
        if (_fashionCfg == null)
        {
            return "";
        }
        // The builder is reused across calls, so it is emptied before building this result.
        _attriSB.Remove(0, _attriSB.Length);


        // Looks the cloth up in config directly, so any cloth ID works, not only those of this
        // outfit.
        ConfigFashiondressdata cfg = ConfigManager.GetConfig<ConfigFashiondressdata>(clothId);
        if (cfg == null)
        {
            return "";
        }

        var attriValues = cfg.attribute;
        if (attriValues == null)
        {
            return "";
        }
        for (int i = 0; i < attriValues.Count; i++)
        {
            // Each attribute entry is [attribute id, value] and becomes one "name：value" line.
            List<int> attri = attriValues[i];
            int attriId = attri[0];
            int attriValue = attri[1];
            string attriName = AttriUtil.GetAttriNameById(attriId);
            string str = string.Format("{0}：{1}\n", attriName, attriValue);

            _attriSB.Append(str);
        }
        return _attriSB.ToString();
    }
    public bool ContainsCloth(int clothCfgId)
    {
        return _contianClothIds.Contains(clothCfgId);
    }

    public bool CheckClothUnlock(int clothCfgId)
    {
        // With no dye map yet, every cloth counts as locked.
        if (_clothDyeDic == null)
        {
            return false;
        }
        bool isUnlock = false;

        object value = _clothDyeDic.GetValue(clothCfgId);
        int val = (int)FashionConfig.UnlockState.Lock;
        // A cloth absent from the map is logged and treated as Lock.
        if (value==null)
        {
            Debug.LogError(LanguageManager.GetWord(1000595) + clothCfgId);
        }
        else
        {
            val = (int)value;
        }
        // Only the Coloringed state counts as unlocked; every other state gives false.
        isUnlock = val == (int)FashionConfig.UnlockState.Coloringed;
        return isUnlock;
    }

    public bool CheckFashionCanUnlock()
    {
        if (isGet)//已激活
        {
            return false;
        }
        // Activation is paid with the default cloth's ClothCost.
        if (defaultClothCfg != null)//新激活
        {
            var gotEnough=ItemUtil.ItemsEnougth(defaultClothCfg.ClothCost);
            if (gotEnough)
            {
                return true;
            }
        }
        return false;
    }
    public bool CheckClothCanColoring()
    {
        // True as soon as one undyed cloth's ClothCost is affordable; dyed cloths are skipped.
        for (int i = 0; i < coloringClothCfgs.Count; i++)
        {
            var config = coloringClothCfgs[i];
            bool isUnlocked= CheckClothUnlock(config.ID);
            if (!isUnlocked)//如果该颜色未被染色
            {
                var gotEnough = ItemUtil.ItemsEnougth(config.ClothCost);
                if (gotEnough)
                {
                    return true;
                }
            }
        }
        return false;
    }

    public int GetClothIndex(int clothId)
    {
        // List.FindIndex returns -1 when no cloth has this ID.
        int index = _coloringClothCfgs.FindIndex((ConfigFashiondressdata info) => {
            return info.ID == clothId;
        }); 
        return index;
    }

    public int fashionId
    {
        get
        {
            return _fashionId;
        }

        private set
        {
            _fashionId = value;
        }
    }

    public ConfigFashiondress fashionCfg
    {
        get
        {
            return _fashionCfg;
        }

        set
        {
            _fashionCfg = value;
        }
    }

    public bool isGet
    {
        get
        {
            return _isGet;
        }

        set
        {
            _isGet = value;
        }
    }

    public int unlockTime
    {
        get
        {
            return _unlockTime;
        }

        set
        {
            _unlockTime = value;
        }
    }

    public int expiredTime
    {
        get
        {
            return _expiredTime;
        }

        set
        {
            _expiredTime = value;
        }
    }

    public int curUsingClothId
    {
        get
        {
            return _curUsingClothId;
        }

        set
        {
            _curUsingClothId = value;
        }
    }

    public ColorHSV hairColorData
    {
        get
        {
            return _hairColorData;
        }

        set
        {
            _hairColorData = value;
        }
    }

    /// <summary>
    /// Map from cloth config ID to unlock state. It is assigned from outside and read by every
    /// unlock check above.
    /// </summary>
    public SyncMap clothDyeDic
    {
        get
        {
            return _clothDyeDic;
        }

        set
        {
            _clothDyeDic = value;
        }
    }

    public List<ConfigFashiondressdata> coloringClothCfgs
    {
        get
        {
            return _coloringClothCfgs;
        }
    }

    public bool isEquip
    {
        get
        {
            return _isEquip;
        }

        set
        {
            _isEquip = value;
        }
    }

    public ConfigFashiondressdata defaultClothCfg
    {
        get
        {
            return _defaultClothCfg;
        }
    }
}
