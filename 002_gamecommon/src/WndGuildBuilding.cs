/*
 * Shows the guild's buildings, with one item view per building config, the selected building's
 * details, the guild's funds, daily upkeep and total weekly activity. OnShow refreshes everything
 * and selects the first building; while shown, each self-guild data update refreshes again.
 * Refresh creates item views on first use and reuses them afterwards. It also collects the items
 * currently upgrading so that Update can tick their countdowns every frame. Upgrading asks for
 * confirmation before sending the request.
 */
using game_common.net_msg;
using System;
using System.Collections.Generic;
using UnityEngine;

public class WndGuildBuilding : WndBase
{
    GuildModel _model;
    private List<GuildBuildItemView> _buildingList = new List<GuildBuildItemView>();
    /// <summary>
    /// Items whose building is upgrading; rebuilt by every Refresh and emptied on hide. Update
    /// ticks only these.
    /// </summary>
    private List<GuildBuildItemView> _upgradingList = new List<GuildBuildItemView>();
    private GuildBuildInfoView _infoView;
    /// <summary>
    /// Currently highlighted item; its Info feeds the details panel and the upgrade request.
    /// </summary>
    private GuildBuildItemView _select;

    private UnityEngine.UI.Button _btnClose;
    private UIButton _btnRemove;
    private UIButton _btnUpgrade;

    private UnityEngine.UI.Text _money;
    private UnityEngine.UI.Text _maintain;
    private UnityEngine.UI.Text _headText;
    private GameObject _buildingParent;
    private GameObject _buildingPrefab;

    protected override void InitUI()
    {
        base.InitUI();

        _model = ModelManager.Get<GuildModel>();

        _buildingParent = GetGameObject("buildings");
        _buildingPrefab = GetGameObject("buildingPrefab");

        _money = GetComponent<UnityEngine.UI.Text>("texts/moneyTxt");
        _maintain = GetComponent<UnityEngine.UI.Text>("texts/maintainTxt");
        _headText = GetComponent<UnityEngine.UI.Text>("texts/healthTxt");

        _infoView = new GuildBuildInfoView();
        _infoView.CachedGo = GetGameObject("detailinfo");

        _btnClose = GetComponent<UnityEngine.UI.Button>("CommonCloseBtn");
        _btnClose.onClick.AddListener(OnClickClose);

        GetGameObject("btnRemove").SetActive(false);

        _btnUpgrade = UIButton.Get(GetGameObject("btnUpgrade"));
        _btnUpgrade._onClick = OnClickUpgrade;
    }

    /// <summary>
    /// Read from the model each time, so it can be null until building data exists; Refresh checks
    /// for that.
    /// </summary>
    GuildBuildingInfo buildinfo
    {
        get
        {
            return _model.BuildingInfo;
        }
    }

    public override void Dispose()
    {
        // Disposes every created item view and the info view. The item list ends up empty, so a
        // later Refresh would build new views.
        if (_buildingList.Count > 0)
        {
            for (int i = 0; i < _buildingList.Count; ++i)
            {
                _buildingList[i].Dispose();
            }
            _buildingList.Clear();
        }

        if (_infoView != null)
        {
            _infoView.Dispose();
            _infoView = null;
        }

        base.Dispose();
    }

    protected override void OnShow()
    {
        base.OnShow();

        Refresh();
        // Needs at least one building config, since the first item is indexed directly.
        OnClickItem(_buildingList[0]);

        // Registered on show and removed on hide, so updates refresh the window only while it is
        // open.
        EventManager.Regist(EventEnum.OnSelfGuildDataUpdate, OnSelfGuildDataChange);
    }

    protected override void OnHide()
    {
        _upgradingList.Clear();
        EventManager.UnRegist(EventEnum.OnSelfGuildDataUpdate, OnSelfGuildDataChange);
        // Cleared so the first-item selection in the next OnShow is not skipped as a repeat click.
        _select = null;
        base.OnHide();
    }

    void OnSelfGuildDataChange(object obj)
    {
        Refresh();
        _infoView.Refresh();
    }

    void Refresh()
    {
        // Upgrading items are collected again from scratch, so finished upgrades drop out.
        _upgradingList.Clear();

        List<ConfigBase> cfgList = ConfigManager.GetConfigs<ConfigGuildbuildingconfig>();

        for (int i = 0; i < cfgList.Count; i++)
        {
            ConfigGuildbuildingconfig cfg = cfgList[i] as ConfigGuildbuildingconfig;

            GuildBuildItemView item = null;
            // A view is created only when the config count exceeds the existing views. Each clone
            // is placed at the object buildings/building{i}, so every config index needs such a
            // placeholder.
            if (i >= _buildingList.Count)
            {
                item = new GuildBuildItemView();
                item.onClick = OnClickItem;
                item.CachedGo = UGUITools.AddChild(_buildingParent, _buildingPrefab);
                GameObject go = GetGameObject(string.Format("buildings/building{0}", i));
                item.CachedGo.transform.position = go.transform.position;
                _buildingList.Add(item);
            }
            else
            {
                item = _buildingList[i];
            }
            // Every item is deselected here; the highlight comes back only through OnClickItem.
            item.IsSelect = false;
            item.IsVisible = true;
            // With no building data at all, each item gets null info.
            var info = buildinfo == null ? null : buildinfo.GetBuildItemInfo(cfg.ID);
            item.SetInfo(info);

            if (info != null && info.IsUpgrading)
            {
                _upgradingList.Add(item);
            }
        }

        GuildData selfGuildData = _model.selfGuildData;
        if (selfGuildData != null)
        {
            // N0 formats with group separators and no decimals in the current culture, e.g.
            // 1234567 as 1,234,567 under en-US.
            _money.text = selfGuildData.guild_money.ToString("N0");
            _maintain.text = _model.DailyCost.ToString("N0");
        }
        
        _infoView.Refresh();
         _headText.text = GetGuildTotalActivation().ToString();
    }

    public override void Update()
    {
        // Skips the per-frame work when hidden, not yet built, or when nothing is upgrading.
        if (!IsVisible || null == CachedGo || _upgradingList == null || _upgradingList.Count == 0)
        {
            return;
        }

        for (int i = 0; i < _upgradingList.Count; ++i)
        {
            _upgradingList[i].UpdateTime();
        }
    }

    void OnClickItem(GuildBuildItemView item)
    {
        // Clicking the selected item again is ignored.
        if (_select == item)
        {
            return;
        }

        if (_select != null)
        {
            _select.IsSelect = false;
        }

        _select = item;
        if (_select != null)
        {
            _infoView.SetBuilding(_select.Info);
            _select.IsSelect = true;
        }
    }

    void OnClickClose()
    {
        IsVisible = false;
    }

    void OnClickRemove(GameObject go)
    {
        if (_select == null)
        {
            return;
        }
        
        if(_select.Info.IsMainBuilding)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(60016));
            return;
        }

        if (_select.Info.Level <= 1)
        {
            QuickTips.ShowMsg(LanguageManager.GetError(8032));
            return;
        }

        if (_select.Info.Cfgid == 3)
        {
            string title = LanguageManager.GetWord(1000042);
            string message = LanguageManager.GetWord(60003);
            WndCommonConfirm.ShowConfirm(title, message, () =>
            {
                GuildBuildingInfo.ReqDegradeBuilding(_select.Info.Cfgid);
            }, null, 0, 0, ConfirmTickType.Cancel);
        }
        else
        {
            string title = LanguageManager.GetWord(1000042);
            string message = LanguageManager.GetWord(60017, this._select.Info.Name);
            WndCommonConfirm.ShowConfirm(title, message, () =>
            {
                GuildBuildingInfo.ReqDegradeBuilding(_select.Info.Cfgid);
            }, null, 0, 0, ConfirmTickType.Cancel);
        }
    }

    void OnClickUpgrade(GameObject go)
    {
        if (_select == null || _select.Info == null)
        {
            return;
        }

        // Costs of 10000 or more are shown in units of 10000 with a "w" suffix using integer
        // division, so 25000 shows as 2w; smaller costs are shown in full. The message also names
        // the building and its next level.
        int cost = _select.Info.UpgradeCost;
        WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042),
            LanguageManager.GetWord(60002,
            cost >= 10000 ? (cost / 10000) + "w" : cost.ToString(),
                _select.Info.Cfg.Name, _select.Info.Level + 1), () =>
                {
                    // The lambda reads _select when confirm is pressed, so it uses whatever item
                    // is selected at that moment.
                    GuildBuildingInfo.ReqUpgradeBuidling(_select.Info.Cfgid);
                }, null, 0, 0, ConfirmTickType.Cancel);
    }

    /// <summary>
    /// 计算军团总活跃
    /// </summary>
    /// <returns></returns>
    private int GetGuildTotalActivation()
    {
        GuildModel guildModel = ModelManager.Get<GuildModel>();
        // Returns 0 when the player is not in a guild according to IsInGuildByData.
        if (!guildModel.IsInGuildByData())
        {
            return 0;
        }

        int total = 0;
        // Sums weekly_guild_act over all members, e.g. members with 10, 0 and 25 give 35.
        for (int i = 0; i < guildModel.selfGuildData.members.Count; i++)
        {
            total += guildModel.selfGuildData.members[i].weekly_guild_act;
        }

        return total;
    }
}
