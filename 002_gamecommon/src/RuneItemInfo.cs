/*
 * Holds one owned rune: the server RuneStruct plus the configs derived from it, and UI flags for
 * slotting, ownership, duplicate count and decomposition selection. Assigning runeInfo fills the
 * rune config, the current and next level configs, and the isGet and isInsert flags. CanUpgrade
 * relies on the current level config set there.
 */
using UnityEngine;
using game_common.net_msg;

public class RuneItemInfo
{
    //拥有信息
    private int _uid;
    private RuneStruct _runeInfo;
    //配置信息
    private ConfigRune _runeCfg;

    private ConfigRunelevel _runeLvCfg;
    private ConfigRunelevel _runeNextLvCfg;

    //是否在槽内保存
    private bool _isInsert;

    private bool _isGet;

    private int _sameRuneCount;

    private bool _selectedToResolve;

    public RuneStruct runeInfo
    {
        get { return _runeInfo; }
        set
        {
            _runeInfo = value;
            _runeCfg = ConfigManager.GetConfig<ConfigRune>(_runeInfo.rune_id);
            // Level configs are keyed as rune ID × 1000 + level, so rune 12 at level 3 reads 12003
            // and its next level 12004. A missing next config leaves runeNextLvCfg null.
            int configId = _runeInfo.rune_id * 1000 + _runeInfo.level;
            _runeLvCfg =   ConfigManager.GetConfig<ConfigRunelevel>(configId);
            int nextConfigId = _runeInfo.rune_id * 1000 + _runeInfo.level + 1;
            _runeNextLvCfg = ConfigManager.GetConfig<ConfigRunelevel>(nextConfigId);
            isGet = true;
            isInsert = _runeInfo.is_using;
        }
    }

    //是否能升级
    public bool CanUpgrade()
    {
        // Only slotted runes can upgrade. NeedExp is read as [item ID, count] and compared with
        // how many of that item the player owns.
        if (_isInsert)
        {
            int costId = runeLvCfg.NeedExp[0];
            int costNum = runeLvCfg.NeedExp[1];
            int ownCount = BagModel.NumOwn(costId);
            return ownCount >= costNum;
        }
        else
        {
            return false;
        }
    }

    public bool isInsert
    {
        get { return _isInsert; }
        set
        {
            _isInsert = value;
        }
    }

    public bool isGet
    {
        get { return _isGet; }
        set
        {
            _isGet = value;
        }
    }

    public int sameRuneCount
    {
        get { return _sameRuneCount; }
        set
        {
            _sameRuneCount = value;
        }
    }

    public bool selectedToResolve
    {
        get { return _selectedToResolve; }
        set
        {
            _selectedToResolve = value;
        }
    }

    public int uid
    {
        get { return _uid; }
        set { _uid = value; }
    }

    public ConfigRune runeCfg
    {
        get { return _runeCfg; }
        set
        {
            _runeCfg = value;
        }
    }

    public ConfigRunelevel runeLvCfg
    {
        get { return _runeLvCfg; }
        
    }

    public ConfigRunelevel runeNextLvCfg
    {
        get { return _runeNextLvCfg; }
    }
}
