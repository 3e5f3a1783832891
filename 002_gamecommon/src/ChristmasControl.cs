/*
 * Reacts to Christmas activity updates sent by ChristmasModel. Each update compares the growth
 * tier before and after, using thresholds parsed once from activity config 1. When a new,
 * unclaimed tier is reached, it pops a confirmation whose action opens the Christmas window. It
 * then raises an NPC visibility event or shows a tip, depending on the update kind.
 */
using System.Collections.Generic;
using game_common;
using game_common.net_msg;
using ProtoBuf;
using ProtoBuf.Net;
using UnityEngine;
using UnityEngine.UI;

public class ChristmasControl : ControlBase
{
    /// <summary>
    /// One prompt text per reward tier; tiers beyond the third never prompt.
    /// </summary>
    private static readonly int[] GET_AWARD_LANGS = new int[] { 50001, 50003, 50002 };

    private ChristmasModel _mod;
    private WndChristmas _wnd;
    private int _preGrowthValue;

    public override void Init()
    {
        _mod = ModelManager.Get<ChristmasModel>();
        _wnd = ViewManager.Get<WndChristmas>();

        base.Init();
        EventManager.Regist(EventEnum.ChristmasUpdate, OnChristmasUpdate);
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        // Reset so the first update for a new role compares against growth 0. The cached
        // thresholds are static and are not cleared.
        _preGrowthValue = 0;
    }

    private void OnChristmasUpdate(object obj)
    {
        int oldIndex = GetIndex(_preGrowthValue);
        _preGrowthValue = _mod.GrowthValue;
        int newIndex = GetIndex(_preGrowthValue);

        if (_mod.IsOpen && newIndex >= 0 &&
            newIndex != oldIndex &&
            newIndex < GET_AWARD_LANGS.Length &&
            !_mod.HasGot(newIndex))
        {
            UIManager.Instance.ShowWnd<WndNotEnoughCommonConfirm>().SetInfo(
                        LanguageManager.GetWord(1000042),
                        LanguageManager.GetWord(GET_AWARD_LANGS[newIndex]),
                        LanguageManager.GetWord(1000041),
                        () =>
                        {
                            ViewManager.Get<WndChristmas>().IsVisible = true;
                        });
        }

        // obj must be one of ChristmasModel's boxed action ints. UPDATE triggers only the tier
        // check above.
        int action = (int)obj;

        switch (action)
        {
            case ChristmasModel.INIT:
                EventManager.Send(_mod.IsOpen ? EventEnum.NPCVisit : EventEnum.NPCInvisit, ChristmasModel.CHRISTMAS_NPC);
                break;
            case ChristmasModel.WATER:
                QuickTips.ShowMsg(50006);
                break;
            case ChristmasModel.AWARD:
                QuickTips.ShowMsg(LanguageManager.GetWord(1000485));
                break;
        }
    }

    private static List<int> _growthValues;

    public static List<int> GrowthValues
    {
        get
        {
            if (_growthValues == null)
            {
                ConfigGameactivity cfg = ConfigManager.GetConfig<ConfigGameactivity>(1);
                _growthValues = StringUtil.FormatStr2IntList(cfg.Args);
            }
            return _growthValues;
        }
    }

    private static int GetIndex(int value)
    {
        // Returns the highest index whose threshold the value reaches, or -1 when it is below all
        // of them. Example: thresholds 100, 300, 600 with value 350 give 1, and value 50 gives -1.
        for (int i = GrowthValues.Count - 1; i >= 0; i--)
        {
            if (value >= GrowthValues[i])
                return i;
        }
        return -1;
    }
}
