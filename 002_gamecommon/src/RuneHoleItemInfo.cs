/*
 * Describes one rune slot. Assigning runeHoleData derives the slot index and its state, and
 * assigning runeTemplateId loads the rune config for that slot. The two setters are independent,
 * so a fully filled slot needs both.
 */
using UnityEngine;
using game_common.net_msg;
public class RuneHoleItemInfo
{
    public RuneHoleItemInfo()
    {
    }

    //符文槽id，1,2,3,4,5
    private int _place;
    public int place
    {
        get { return _place; }
    }

    //符文等级
    private int _lv;
    public int lv
    {
        get { return _lv; }
        set
        {
            _lv = value;
        }
    }

    //符文配置信息
    private ConfigRune _runeCfg;
    public ConfigRune runeCfg
    {
        get { return _runeCfg; }
        set
        {
            _runeCfg = value;
        }
    }

    private RuneHoleState _runeHoleState;

    public RuneHoleState runeHoleState
    {
        get { return _runeHoleState; }
    }

    private RuneHoleData _runeHoleData;
    public RuneHoleData runeHoleData
    {
        get { return _runeHoleData; }
        set
        {
            _runeHoleData = value;
            _place = _runeHoleData.hole_index;

            // open_state 0 means locked whatever the uid is. An open slot is Insert when it holds
            // a nonzero uid and Unlock when it is empty.
            if (_runeHoleData.open_state == 0)
            {
                _runeHoleState = RuneHoleState.Lock;
            }
            else
            {
                if (_runeHoleData.uid != 0)
                {
                    _runeHoleState = RuneHoleState.Insert;
                }
                else
                {
                    _runeHoleState = RuneHoleState.Unlock;
                }
            }
        }
    }


    private int _runeConfigId;
    public int runeTemplateId
    {
        get { return _runeConfigId; }
        set
        {
            _runeConfigId = value;
            _runeCfg = ConfigManager.GetConfig<ConfigRune>(_runeConfigId);
        }
    }
}
