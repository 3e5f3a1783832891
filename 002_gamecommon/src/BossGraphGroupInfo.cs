/*
 * Represents one boss-book suit, a set of boss-book IDs from its config whose suit attributes
 * apply once the set is activated. The constructor caches the suit config and the ShanHaiZhiModel,
 * where each member's BossGraphInfo and its active flag are looked up. CheckCanActive and
 * GetNotActiveBossGraphName both walk the config's boss_book_id list against that model. The first
 * gates activation and the second builds a rich-text list of missing members. FightValue and
 * AttriStr derive display values from the suit's flat and percent attribute lists.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

public class BossGraphGroupInfo
{
    private int _bossGroupId;
    private bool _isActive;

    private ConfigBossbooksuit _bossBookSuitCfg;
    private ShanHaiZhiModel _model;
    private List<BossGraphInfo> _bossGraphInfoList = new List<BossGraphInfo>();
    private List<AttriInfo> _attriInfoList = new List<AttriInfo>();

    public BossGraphGroupInfo(ConfigBossbooksuit bossBookSuitCfg)
    {
        _bossGroupId = bossBookSuitCfg.ID;
        _bossBookSuitCfg = bossBookSuitCfg;
        // Filled once here; the attriInfoList getter clears and rebuilds it on every read anyway.
        AttriUtil.GetAttriInfoList(_bossBookSuitCfg.suit_attribute, _attriInfoList);
        _model = ModelManager.Get<ShanHaiZhiModel>();
    }

    
    public int bossGroupId
    {
        get { return _bossGroupId; }
    }

    public bool isActive
    {
        get { return _isActive; }
        set
        {
            _isActive = value;
        }
        
    }

    public ConfigBossbooksuit bossBookSuitCfg
    {
        get
        {
            return _bossBookSuitCfg;
        }
    }

    public List<BossGraphInfo>  bossGraphInfoList
    {
        get
        {
            return _bossGraphInfoList;
        }

        set
        {
            _bossGraphInfoList = value;
        }
    }

    public List<AttriInfo> attriInfoList
    {
        get
        {
            _attriInfoList.Clear();
            AttriUtil.GetAttriInfoList(_bossBookSuitCfg.suit_attribute, _attriInfoList);
            return _attriInfoList;
        }
    }

    public bool CheckCanActive()
    {
        // An already active suit returns false. Otherwise the result is true only if every member
        // ID in the config is active in the model, and the first inactive member ends the loop.
        if (_isActive)
        {
            return false;
        }
        bool canActive = true;

        for (int i = 0; i < _bossBookSuitCfg.boss_book_id.Count; ++i)
        {
            int bossId = _bossBookSuitCfg.boss_book_id[i];
            // The model's result is dereferenced directly, so each configured ID needs an entry in
            // ShanHaiZhiModel.
            BossGraphInfo info = _model.GetBossGraphInfoById(bossId);
            if (!info.active)
            {
                return false;
            }
        }
        return canActive;
    }

    private StringBuilder _notActiveBossGraphNameSB = new StringBuilder();
    public string GetNotActiveBossGraphName()
    {
        // The builder is a reused field, so clearing it first keeps text from earlier calls out of
        // the result.
        _notActiveBossGraphNameSB.Remove(0, _notActiveBossGraphNameSB.Length);
        for (int i = 0, len = _bossBookSuitCfg.boss_book_id.Count; i < len; ++i)
        {
            int bossId = _bossBookSuitCfg.boss_book_id[i];
            BossGraphInfo info = _model.GetBossGraphInfoById(bossId);
            if (!info.active)
            {
                string name = info.bossBookCfg.name;
                int quality = info.bossBookCfg.quality;
                string qualityColor = Quality.GetQualityColorStr(quality);
                // Each inactive name is wrapped in a rich-text color tag using its quality color.
                // A comma follows unless this is the last ID in the config list.
                string nameStr = string.Format("<color=#{0}>{1}</color>", qualityColor, name);
                _notActiveBossGraphNameSB.Append(nameStr);
                if (i != (len - 1))
                {
                    _notActiveBossGraphNameSB.Append(",");
                }
                
            }
        }
        return _notActiveBossGraphNameSB.ToString();
    }

    //战斗力
    public int FightValue()
    {
        int value = 0;
        
        value = Util.CaculateFightValue(_bossBookSuitCfg.suit_attribute);

        return value;
    }


    //属性值
    private StringBuilder _attriSB  = new StringBuilder();
    public string AttriStr()
    {
        // Each suit_attribute entry is read as [attribute ID, value] and rendered as one
        // "name：value" line. A null list returns an empty string before the builder is touched.
        List<List<int>> attris = _bossBookSuitCfg.suit_attribute;
        if (attris == null)
        {
            return "";
        }
        _attriSB.Remove(0, _attriSB.Length);

        for (int i = 0; i < attris.Count; ++i)
        {
            List<int> attri = attris[i];
            int attriId = attri[0];
            int value = attri[1];

            string attriName = AttriUtil.GetAttriNameById(attriId);
            string s = string.Format("{0}：{1}\n", attriName, value);
            _attriSB.Append(s);
        }

        // Percent entries store the attribute ID as a float, which is cast to int for the name
        // lookup. They are shown with the fixed 异兽 prefix and a % suffix.
        List<List<float>> percents = _bossBookSuitCfg.percent_attribute;
        if (percents != null)
        {
            for (int i = 0; i < percents.Count; ++i)
            {
                List<float> percent = percents[i];

                int attriId = (int)percent[0];
                float value = percent[1];
                string attriName = "异兽" + AttriUtil.GetAttriNameById(attriId);
                string s = string.Format("{0}：{1}%\n", attriName, value);
                _attriSB.Append(s);
            }
        }
        return _attriSB.ToString();
    }
}
