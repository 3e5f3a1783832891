/*
 * Lists, for each guild activity, how many gifts the guild holds, plus how many gifts can still be
 * sent out of a cap. InitUI creates one text row per GuildActivity value. OnShow first fills the
 * rows from the cached building info and then requests fresh gift info. Self-guild data updates,
 * registered while shown, refresh the rows again.
 */
using UnityEngine;
using System.Collections.Generic;
using game_common.net_msg;

public class WndGuildGiftCheck : WndBase
{
    UnityEngine.UI.Text _count;
    List<UnityEngine.UI.Text> _itemlist = new List<UnityEngine.UI.Text>();

    GameObject _itemprefab;
    GameObject _gridGo;
    UnityEngine.UI.GridLayoutGroup _grid;
    UnityEngine.UI.Button _btnclose;

    GuildModel _mod;

    public override void Init()
    {
        base.Init();
        wndType = WndType.NeedBg;
    }

    protected override void InitUI()
    {
        _mod = ModelManager.Get<GuildModel>();
        base.InitUI();
        _count = GetComponent<UnityEngine.UI.Text>("canSendTxt");

        _itemprefab = GetGameObject("itemprefab");

        _gridGo = GetGameObject("scroll/grid");
        _grid = _gridGo.GetComponent<UnityEngine.UI.GridLayoutGroup>();

        _btnclose = GetComponent<UnityEngine.UI.Button>("closeBtn");
        _btnclose.onClick.AddListener(OnClickClose);

        // One row per enum value, in the order Enum.GetValues returns them.
        foreach (GuildActivity act in System.Enum.GetValues(typeof(GuildActivity)))
        {
            GameObject go = UGUITools.AddChild(_gridGo, _itemprefab);
            UnityEngine.UI.Text text = go.GetComponent<UnityEngine.UI.Text>();
            go.SetActive(true);
            _itemlist.Add(text);
        }
    }

    void OnClickClose()
    {
        IsVisible = false;
    }

    protected override void OnShow()
    {
        base.OnShow();
        Refresh();
        GuildBuildingInfo.ReqGetGiftInfo();
        EventManager.Regist(EventEnum.OnSelfGuildDataUpdate, OnSelfGuildDataUpdate);
    }

    protected override void OnHide()
    {
        EventManager.UnRegist(EventEnum.OnSelfGuildDataUpdate, OnSelfGuildDataUpdate);
    }

    void OnSelfGuildDataUpdate(object obj)
    {
        Refresh();
    }

    void Refresh()
    {
        for (int i = 0; i < _itemlist.Count; ++i)
        {
            int count = 0;
            // Row i is read as activity i + 1 and shows 0 when the dictionary has no entry for
            // that key.
            if (_mod.BuildingInfo.ActivityGiftCount.ContainsKey(i + 1))
            {
                count = _mod.BuildingInfo.ActivityGiftCount[i + 1];
            }
            _itemlist[i].text = string.Format("{0}:{1}", GuildBuildingInfo.GetGuildActivityName((GuildActivity)(i + 1)), count);
        }

        float width, height;
        int count2 = System.Enum.GetValues(typeof(GuildActivity)).Length;
        // Rows are ceil(count / constraintCount) and columns are min(count, constraintCount). With
        // 5 activities, constraint 2, cell 200x40 and spacing 10: height 3*40 + 2*10 = 140, width
        // 2*200 + 1*10 = 410. Max(1, …) adds one spacing even for a single row or column.
        int row = (int)System.Math.Ceiling(count2 / (float)_grid.constraintCount);
        height = row * _grid.cellSize.y + Mathf.Max(1, row - 1) * _grid.spacing.y;
        row = System.Math.Min(count2, _grid.constraintCount);
        width = row * _grid.cellSize.x + Mathf.Max(1, row - 1) * _grid.spacing.x;
        UIUtil.SetWH(_grid.transform as RectTransform, width, height);


        ConfigConstconfig config = ConfigManager.GetConfig<ConfigConstconfig>(1081);
        // Const config 1081 holds the cap; 50 is used when that config is missing.
        int max = config == null ? 50 : (int)config.ConstValue;
        _count.text = string.Format(LanguageManager.GetWord(1000988), _mod.BuildingInfo.NumGiftLeft, max);
    }
}
