/*
 * Tracks the level and experience of one boss-book record, and keeps that level's record config,
 * the next level's config and its attribute list in step with the level. Setting lv looks up both
 * configs and refills the cached attribute list. UpgradeNextLvNeedExp, FightValue and
 * attriInfoList all read the current-level config, so lv must be set before they are used.
 * UpgradeToLv predicts the level reached by spending some experience, walking record configs by
 * consecutive ID.
 */
using UnityEngine;
using System.Collections.Generic;

public class BossGraphBoxInfo
{
    private int _lv;
    private int _exp;

    private ConfigBossbookrecord _bossBookRecordCfg;
    private ConfigBossbookrecord _nextBossBookRecordCfg;

    private List<AttriInfo> _attriInfoList = new List<AttriInfo>();

    public int lv
    {
        get { return _lv; }
        set
        {
            _lv = value;
            // Config IDs are levels, so level 3 reads record 3 as the current config and record 4
            // as the next; a null next config is what UpgradeToLv treats as the top.
            _bossBookRecordCfg = ConfigManager.GetConfig<ConfigBossbookrecord>(_lv);
            _nextBossBookRecordCfg = ConfigManager.GetConfig<ConfigBossbookrecord>(_lv + 1);
            if (_bossBookRecordCfg != null)
            {
                _attriInfoList.Clear();
                AttriUtil.GetAttriInfoList(_bossBookRecordCfg.attribute, _attriInfoList);
            }
            else
            {
                Debug.LogError("_bossBookRecordCfg is null:" + _lv);
            }
        }
    }

    public int exp
    {
        get { return _exp; }
        set
        {
            _exp = value;
        }
    }

    public ConfigBossbookrecord bossBookRecordCfg
    {
        get { return _bossBookRecordCfg; }
    }

    public ConfigBossbookrecord nextBossBookRecordCfg
    {
        get { return _nextBossBookRecordCfg; }
    }

    public int UpgradeNextLvNeedExp()
    {
        if (_bossBookRecordCfg == null)
        {
            return 0;
        }
        // Remaining experience is the current level's exp threshold minus the exp already held.
        return _bossBookRecordCfg.exp - exp;
    }

    public int UpgradeToLv(int totalExp, int curLvOwnExp, ConfigBossbookrecord curBossBookRecord)
    {
        // Example: threshold 100 with 30 held and 150 to spend needs 70 and leaves 80. It then
        // recurses into record ID+1 with 80 and no held exp. It stops at the first record the
        // remainder can't fill, or at the last record found when ID+1 has no config.
        int curLvNeedExp = curBossBookRecord.exp - curLvOwnExp;
        int leftExp = totalExp - curLvNeedExp;
        if (leftExp < 0)
        {
            return curBossBookRecord.ID;
        }

        int curId = curBossBookRecord.ID;
        curBossBookRecord = ConfigManager.GetConfig<ConfigBossbookrecord>(curId + 1);
        if (curBossBookRecord == null)
        {
            return curId;
        }
        return UpgradeToLv(leftExp, 0, curBossBookRecord);                
    }

    //战斗力
    public int FightValue()
    {
        int value = 0;
        value = Util.CaculateFightValue(_bossBookRecordCfg.attribute);
        return value;
    }

    public List<AttriInfo> attriInfoList
    {
        get
        {
            // The list is cleared and rebuilt from config on every read, so each caller gets the
            // same shared instance with fresh contents.
            _attriInfoList.Clear();
            AttriUtil.GetAttriInfoList(_bossBookRecordCfg.attribute, _attriInfoList);
            return _attriInfoList;
        }
    }
}
