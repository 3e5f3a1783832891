using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 排行榜查询UI
/// </summary>
public class WndRankList : WndBase
{
    /// <summary>
    /// 关闭按钮
    /// </summary>
    private Button _closeBtn;
    /// <summary>
    /// 排行榜展示页
    /// </summary>
    private RankView _rankView;
    private int _curTabIndex;

    private List<UIToggleButton> _tabBtns;

    public object[] _paramlist;
    private int _type = 0;

    public override void Init()
    {
        base.Init();
        wndType = WndType.NeedBg;
    }

    /// <summary>
    /// 显示页面
    /// </summary>
    /// <param name="type">type 进入的哪个页面</param>
    public void Show(int tab = 0, int type = 0)
    {
        if (tab < 0) tab = 0;
        if (tab >= 2) tab = 1;

        if (IsVisible && null != CachedGo)
        {
            _curTabIndex = tab;
            _type = type;
            SetTab(_curTabIndex);

            return;
        }

        _curTabIndex = tab;
        _type = type;
        IsVisible = true;
    }

    /// <summary>
    /// 初始化UI 加载 和事件注册
    /// </summary>
    protected override void InitUI()
    {
        base.InitUI();
        InitView();
        InitEvent();
    }

    private void InitView()
    {
        _rankView = new RankView();
        _rankView.gameObject = GetGameObject("rankView");
        _rankView.isActive = false;
        _closeBtn = GetComponent<Button>("closeBtn");

        _tabBtns = new List<UIToggleButton>();
        // Only Toggle0 is created, so _tabBtns has one entry and tab 1 highlights no button while
        // hiding the rank view.
        for (int i = 0; i < 1; i++)
        {
            GameObject go = GetGameObject("toggles/Toggle" + i);
            UIToggleButton uiTab = go.AddComponent<UIToggleButton>();
            uiTab.InitUI();
            uiTab._onClick = OnClickTabBtn;
            _tabBtns.Add(uiTab);
        }
    }

    /// <summary>
    /// Unregisters the rank update listener, clears the shared RankView parameters, and disposes
    /// the window on every hide, so InitUI runs again before the next show.
    /// </summary>
    protected override void OnHide()
    {
        _curTabIndex = 0;
        base.OnHide();
        _rankView.OnHide();

        EventManager.UnRegist(EventEnum.OnRankInfoUpdate, UpdateRankInfos);
        RankView._paramlist = null;

        Dispose();
    }

    /// <summary>
    /// Parameters are stored on the static RankView._paramlist, shared by all RankView instances,
    /// and cleared again on hide.
    /// </summary>
    protected override void SetParam(params object[] paramlist)
    {
        base.SetParam(paramlist);
        RankView._paramlist = paramlist;
    }

    /// <summary>
    /// The update listener is registered on every show and removed in OnHide, so each show and hide
    /// adds and removes it once.
    /// </summary>
    protected override void OnShow()
    {
        base.OnShow();

        SetTab(_curTabIndex);

        EventManager.Regist(EventEnum.OnRankInfoUpdate, UpdateRankInfos);
    }

    public override void Dispose()
    {
        base.Dispose();
        _rankView.OnDispose();
    }

    private void InitEvent()
    {
        _closeBtn.onClick.AddListener(OnCloseBtnClickHandler);
    }

    private void OnCloseBtnClickHandler()
    {
        UIManager.Instance.HideWnd<WndRankList>();
    }

    private void UpdateRankInfos(object obj)
    {
        _rankView.UpdateRankInfo();
    }

    /// <summary>
    /// Only tab 0 shows the rank view. _type is reset to 0 after every tab change, so the type
    /// given to Show lasts only until the first SetTab.
    /// </summary>
    private void SetTab(int t)
    {
        _curTabIndex = t;
        _rankView.isActive = 0 == _curTabIndex;

        for (int i = 0; i < _tabBtns.Count; i++) _tabBtns[i].isOn = (_curTabIndex == i);
        _type = 0;
    }

    /// <summary>
    /// IndexOf returns -1 for a button not in _tabBtns, which SetTab treats as a tab that hides the
    /// rank view.
    /// </summary>
    private void OnClickTabBtn(GameObject go)
    {
        UIToggleButton button = go.GetComponent<UIToggleButton>();
        int index = _tabBtns.IndexOf(button);
        if (_curTabIndex != index)
        {
            SetTab(index);
        }
    }
}

/// <summary>
/// Rank type ids; the numbers are not contiguous, and the code shows no use for the gaps.
/// </summary>
class RankTypeIdS
{
    /// <summary>
    /// 角色战力
    /// </summary>
    public const int ROLE_FIGHT_ID = 1;
    /// <summary>
    /// 送花榜
    /// </summary>
    public const int SEND_FLOWER_ID = 2;
    /// <summary>
    /// 收花榜
    /// </summary>
    public const int RECEIVE_FLOWER_ID = 3;
    /// <summary>
    /// 竞技排行榜
    /// </summary>
    public const int ASYNC_RANK_ID = 4;
    /// <summary>
    /// 答题累积答对题目数
    /// </summary>
    public const int ANSWER_ID = 5;
    /// <summary>
    /// 帮会
    /// </summary>
    public const int GUILD_ID = 6;
    /// <summary>
    /// 帮贡
    /// </summary>
    public const int GUILD_MANOR_ID = 7;
    /// <summary>
    /// PVP玩家排名
    /// </summary>
    public const int PvP_ID = 8;
    /// <summary>
    /// 天元排行榜
    /// </summary>
    public const int SOUL_RULE_ID = 9;
    /// <summary>
    /// 十分钟战场排行榜
    /// </summary>
    public const int MOBA_ACHIEVEMENT_ID = 10;
    /// <summary>
    /// 玩家恩爱度排行
    /// </summary>
    public const int LOVE_ID = 11;
    /// <summary>
    /// 玩家成就总点数排名
    /// </summary>
    public const int ACHIEVE_TOTAL_ID = 12;
    /// <summary>
    /// 玩家英雄成就排行
    /// </summary>
    public const int ACHIEVE_ROLE_ID = 13;
    /// <summary>
    /// 玩家宠物成就排行
    /// </summary>
    public const int ACHIEVE_PET_ID = 15;
    /// <summary>
    /// 玩家人间成就排行
    /// </summary>
    public const int ACHIEVE_SOCIAL_ID = 17;
    /// <summary>
    /// 玩家冥府成就排行
    /// </summary>
    public const int ACHIEVE_UNDERWORLD_ID = 18;
    /// <summary>
    /// 多人战力排行
    /// </summary>
    public const int COMPLEX_FIGHT_ID = 19;
    /// <summary>
    /// 家园排行
    /// </summary>
    public const int HOME_ID = 20;
    /// <summary>
    /// 庭院排行
    /// </summary>
    public const int YARD_ID = 21;
    /// <summary>
    /// 十分钟战场本周玩家能力
    /// </summary>
    public const int MOBA_WEEK = 23;
    /// <summary>
    /// 情人节勇闯之歌排行榜
    /// </summary>
    public const int SING_ID = 24;
    /// <summary>
    /// Beauty玩家 高级伪装次数排名
    /// </summary>
    public const int Beauty_ID = 25;
    /// <summary>
    /// 功勋排行榜
    /// </summary>
    public const int Merit_ID = 26;
    /// <summary>
    /// 魔火关卡排行榜通关关数
    /// </summary>
    public const int DEMON_REALTIME_ID = 27;
    /// <summary>
    /// 魔火关卡排行榜通关轮数
    /// </summary>
    public const int DEMON_MAX_ID = 28;
    /// <summary>
    /// 魔火关卡排行榜通关时间
    /// </summary>
    public const int DEMON_FAST_ID = 29;
    /// <summary>
    /// 神兵评分排行榜
    /// </summary>
    public const int GODWEAPON = 33;
    /// <summary>
    /// 神风石排行榜
    /// </summary>
    public const int WIND_ID = 34;
    /// <summary>
    /// 宠物渡劫排行
    /// </summary>
    public const int PET_ID = 35;
    /// <summary>
    /// 充值排行榜 剑心
    /// </summary>
    public const int RECHARGE = 36;
    /// <summary>
    /// 幻化战力排行榜
    /// </summary>
    public const int STONESUIT = 37;
    /// <summary>
    /// 等级排行榜
    /// </summary>
    public const int LEVEL_ID = 32;
    /// <summary>
    /// 最佳情缘排行
    /// </summary>
    public const int PREFECT_LOVER = 38;
    /// <summary>
    /// 塔阵排行
    /// </summary>
    public const int TRUMP_LEVEL = 39;
    /// <summary>
    /// 通天塔最快通关排行
    /// </summary>
    public const int AUTOGAME = 41;
    /// <summary>
    /// 成就榜(天府)
    /// </summary>
    public const int ACHIEVE = 42;
    /// <summary>
    /// 灵魂之塔战力排行
    /// </summary>
    public const int SOULTOWER = 43;
    /// <summary>
    /// 百花战力排行
    /// </summary>
    public const int MATRIX = 44;
    /// <summary>
    /// 轮回榜
    /// </summary>
    public const int LONG_LIFE_WORLD = 45;
    /// <summary>
    /// 坐骑等级
    /// </summary>
    public const int MOUNT_LEVEL = 46;
    /// <summary>
    /// 红包状元榜
    /// </summary>
    public const int REDPACKMASTER = 50;
    /// <summary>
    /// 累计充值排行榜
    /// </summary>
    public const int RECHARGERANK = 51;
    /// <summary>
    /// 累计充值排行榜
    /// </summary>
    public const int PAYRANK = 52;

}
