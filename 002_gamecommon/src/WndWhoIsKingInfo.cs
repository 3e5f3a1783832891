/*
 * Shows the who-is-king info window with two tabs, rewards and ranking, switched by the buttons
 * btn1 and btn2. Each button index maps to the panel at the same index in _panelList, so InitUI
 * must create the reward panel before the rank panel. Showing the window forwards OnViewShow to
 * both panels and selects the first tab. The close image or a scene load hides the window.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;

public class WndWhoIsKingInfo : WndBase {
    private List<PanelBase> _panelList;

    private WhoIsKingRewardPanel _rewardPanel;
    private WhoIsKingRankPanel _rankPanel;

    private List<ButtonHelper> _btnList;

    /// <summary>
    /// 初始化数据
    /// </summary>
    public override void Init()
    {
        base.Init();

        _panelList = new List<PanelBase>();
        wndType = WndType.NeedBg;
    }

    /// <summary>
    /// 初始化UI
    /// </summary>
    protected override void InitUI()
    {
        base.InitUI();

        InitBasePanel();
        InitRewardPanel();
        InitRankPanel();
    }

    /// <summary>
    /// 初始化第一个面板
    /// </summary>
    private void InitBasePanel()
    {
        var btnClose = CachedGo.Search<Image>("btnClose");
        // The close image must accept raycasts for its click handler to fire.
        btnClose.raycastTarget = true;
        btnClose.SetClickFunc(p => { IsVisible = false; });

        _btnList = new List<ButtonHelper>(2);
        // There are two buttons to match the two panels added to _panelList.
        for (int i = 0; i < 2; i++)
        {
            // The loop value is copied so each click lambda keeps its own index instead of the
            // final value of i.
            int index = i;
            ButtonHelper tempSelect = new ButtonHelper(CachedGo.Search("btn" + (i + 1)));
            tempSelect.GetEffect();
            tempSelect.SetClickEvent(() => { HandleBtnClick(index); });
            _btnList.Add(tempSelect);
        }
    }

    /// <summary>
    /// 初始化奖励面板
    /// </summary>
    private void InitRewardPanel()
    {
        GameObject rewardGo = CachedGo.Search("rewardPanel");
        _rewardPanel = new WhoIsKingRewardPanel(rewardGo);
        _panelList.Add(_rewardPanel);
    }

    /// <summary>
    /// 初始化王者排行面板
    /// </summary>
    private void InitRankPanel()
    {
        GameObject rankGo = CachedGo.Search("rankPanel");
        _rankPanel = new WhoIsKingRankPanel(rankGo);
        _panelList.Add(_rankPanel);
    }

    /// <summary>
    /// 处理按钮点击
    /// </summary>
    private void HandleBtnClick(int index)
    {
        // The same index drives both lists: 0 selects btn1 and the reward panel, and 1 selects
        // btn2 and the rank panel.
        _btnList.Selected(index);
        _panelList.Visibled(index);
    }

    /// <summary>
    /// 注册系统事件
    /// </summary>
    protected override void RegistEvents()
    {
        base.RegistEvents();

        RegistEvent(EventEnum.onSceneLoaded, ListenSceneChange);
    }

    /// <summary>
    /// 监听场景切换
    /// </summary>
    private void ListenSceneChange(object obj)
    {
        IsVisible = false;
    }

    /// <summary>
    /// 显示
    /// </summary>
    protected override void OnShow()
    {
        base.OnShow();

        _panelList.Foreach(panel => { panel.OnViewShow(); });
        // The window always reopens on the reward tab, whichever tab was last chosen.
        HandleBtnClick(0);
    }

    /// <summary>
    /// 隐藏
    /// </summary>
    protected override void OnHide()
    {
        base.OnHide();

        _panelList.Foreach(panel => { panel.OnViewHide(); });
    }

    /// <summary>
    /// 删除
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();

        _panelList.ForeachDispose();
        _panelList.Clear();

        _btnList.ForeachDispose();
        _btnList.Clear();
    }
}
