/*
 * Shows a tip window that lists the items from TempleHelper.GetEndWinReward as icons in a grid,
 * together with a fixed info text from word 240201. The icon list is rebuilt on every OnShow. Icon
 * helpers are pooled in _imgRewardList: they are cloned from the "item" template only when more
 * are needed, and spare ones are hidden rather than destroyed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using game_common.net_msg;
using UnityEngine.UI;
using Util = BRIBETEC.Base.Utils.Extensions;
using Data = BRIBETEC.Base.Utils.UnityUtils;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;

public class WndGuildManorTempleComboWinEndTip : WndBase
{
    private List<PanelBase> _panelList;

    private GridLayoutGroup _gridLayout;
    private GameObject _template;
    /// <summary>
    /// Pool of icon helpers; index i always shows rewards[i] after UpdateRewards.
    /// </summary>
    private List<IconHelper> _imgRewardList;
    public override void Init()
    {
        base.Init();

        _panelList = new List<PanelBase>();
    }

    protected override void InitUI()
    {
        base.InitUI();
        _go.RaycastEnabled("bg/mask");
        GameObject closeBtn = _go.SearchIncludeChildren("CommonCloseBtn");
        closeBtn.RaycastEnabled();
        closeBtn.SetClickFunc(go =>
        {
            IsVisible = false;
        });

        _go.Search<Text>("info").text = LanguageManager.GetWord(240201);
        _gridLayout = _go.Search<GridLayoutGroup>("rewards");
        // The template stays in the grid; each clone is set active and added as a new child.
        _template = _gridLayout.Search("item").gameObject;
        _imgRewardList = new List<IconHelper>();
    }

    /// <summary>
    /// Example: with 5 pooled helpers and 3 rewards, helpers 3 and 4 are hidden and 0 to 2 are
    /// refilled; with 7 rewards, helpers 0 to 4 are refilled and 5 and 6 are created.
    /// </summary>
    private void UpdateRewards()
    {
        List<int> rewards = ModelManager.Get<GuildManorModel>().TempleHelper.GetEndWinReward();
        //先隐藏过量的，再更新信息，超出再新建
        if (_imgRewardList.Count > rewards.Count)
        {
            for (int i = rewards.Count; i < _imgRewardList.Count; i++)
            {
                _imgRewardList[i].SetVisible(false);
            }
        }
        // Pool size before this pass; indices at or past it need a new clone.
        int count = _imgRewardList.Count;
        for (int i = 0; i < rewards.Count; i++)
        {
            if (i >= count)
            {
                GameObject go = GameObject.Instantiate(_template);
                go.SetActive(true);
                _gridLayout.AddChild(go);
                _imgRewardList.Add(new IconHelper(go, true));
            }
            // Loop-local copy so each handler reads its own index; the handler looks up the id in
            // the rewards list fetched by this call.
            int index = i;
            ConfigItemBase data = ConfigManager.GetConfig<ConfigItemBase>(rewards[i]);
            _imgRewardList[i].SetIcon(data.Folder, data.Icon, false);
            _imgRewardList[i].SetQuality(data.Quality);
            _imgRewardList[i].SetVisible(true);
            _imgRewardList[i].SetClickEvent( go =>
             {
                 ViewManager.Get<WndTemplateItemTip>().Show(ConfigManager.GetConfig<ConfigItemBase>(rewards[index]), ItemMenuType.None, TipCloseOptions.Out);
             });
        }
    }

    protected override void RegistEvents()
    {

    }
    protected override void OnShow()
    {
        base.OnShow();
        _panelList.Foreach(panel => panel.OnViewShow());
        UpdateRewards();
    }

    protected override void OnHide()
    {
        base.OnHide();
        _panelList.Foreach(panel => panel.OnViewHide());
    }

    public override void Dispose()
    {
        base.Dispose();
        // Disposes the panels and pooled icons; the cloned objects stay under the grid.
        _panelList.ForeachDispose();
        _panelList.Clear();
        _imgRewardList.ForeachDispose();
        _imgRewardList.Clear();
    }
}
