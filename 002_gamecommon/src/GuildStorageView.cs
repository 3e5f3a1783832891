/*
 * Hosts the guild storage tab as three sub-panels found under the view's object: storage, record,
 * and donate-or-destroy. OnShow forwards the show to each panel, registers the donate and destroy
 * events, and asks the model for storage info. OnHide forwards the hide and removes those events.
 * The donate and destroy events open the same panel, with argument 0 or 1.
 */
using BRIBETEC.UI;
using System.Collections.Generic;
using BRIBETEC.Base.Utils;
using UnityEngine;
using game_common.net_msg;

public class GuildStorageView : BaseGuildView
{
    GuildModel _guildModel;
    /// <summary>
    /// Panels in creation order; show, hide and dispose are forwarded to each of them through this
    /// list.
    /// </summary>
    private readonly List<PanelBase> _panelList;
    private GuildStoragePanel _guildStoragePanel;
    private GuildStorageRecordPanel _guildStorageRecordPanel;
    private GuildStorageDonateOrDestroyPanel _guildStorageDonateOrDestroyPanel;

    private GuildViewType _type;

    public GuildStorageView(GameObject go = null)
        : base(go)
    {
        _panelList = new List<PanelBase>();
        _guildModel = ModelManager.Get<GuildModel>();
    }

    protected override void InitView()
    {
        base.InitView();
        InitStoragePanel();
        InitStorageRecordPanel();
        InitDonateOrDestroyPanel();
    }

    private void InitStoragePanel()
    {
        var panelGo = _gameObject.Search("storagePanel");
        _guildStoragePanel = new GuildStoragePanel(panelGo);
        _panelList.Add(_guildStoragePanel);
    }

    private void InitStorageRecordPanel()
    {
        var panelGo = _gameObject.Search("recordPanel");
        _guildStorageRecordPanel = new GuildStorageRecordPanel(panelGo);
        _panelList.Add(_guildStorageRecordPanel);
    }

    private void InitDonateOrDestroyPanel()
    {
        var panelGo = _gameObject.Search("donateOrDestroyPanel");
        _guildStorageDonateOrDestroyPanel = new GuildStorageDonateOrDestroyPanel(panelGo);
        _panelList.Add(_guildStorageDonateOrDestroyPanel);
    }

    /// <summary>
    /// Only GuildViewType.GuildStorage is stored; any other value is ignored and leaves _type
    /// unchanged.
    /// </summary>
    public void SetViewType(GuildViewType type)
    {
        if(type != GuildViewType.GuildStorage)
        {
            return;
        }
        _type = type;
    }

    private void ListenStorageDonate(object obj)
    {
        _guildStorageDonateOrDestroyPanel.Show(0);
    }

    private void ListenStorageDestroy(object obj)
    {
        _guildStorageDonateOrDestroyPanel.Show(1);
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        EventManager.Regist(EventEnum.OnGuildStorageDonate, ListenStorageDonate);
        EventManager.Regist(EventEnum.OnGuildStorageDestroy, ListenStorageDestroy);
    }

    protected override void RemoveEvent()
    {
        base.RemoveEvent();
        EventManager.UnRegist(EventEnum.OnGuildStorageDonate, ListenStorageDonate);
        EventManager.UnRegist(EventEnum.OnGuildStorageDestroy, ListenStorageDestroy);
    }

    public override void OnShow()
    {
        base.OnShow();
        _panelList.Foreach(panel => panel.OnViewShow());
        // Listeners are registered on every show and removed by RemoveEvent in OnHide, so each
        // show needs a matching hide.
        InitEvent();
        _guildModel.ReqGuildStorageInfo();
    }

    public override void OnHide()
    {
        base.OnHide();
        _panelList.Foreach(panel => panel.OnViewHide());
        RemoveEvent();
    }

    /// <summary>
    /// Removes the listeners, disposes each panel, then empties the list.
    /// </summary>
    public override void OnDispose()
    {
        RemoveEvent();
        _panelList.ForeachDispose();
        _panelList.Clear();
    }
}
