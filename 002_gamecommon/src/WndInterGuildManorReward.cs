/*
 * Reward window with a week tab (0) and a month tab (1). Selecting a tab picks that tab's guild
 * list and reward list from InterGuildManorModel and passes the row count to a GridScroller. The
 * scroller reuses row transforms and calls OnScrollChange to fill a RewardItem cached per
 * transform. Tab clicks and list rebuilds first ask CheckLuaFunc: a result of 1 skips the C#
 * logic, and 2 runs a follow-up hook after it. On show, the week tab is selected and guild info is
 * requested; an OnInterGuildManorInfoUpdate event rebuilds the current tab, and hiding resets the
 * tab to -1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;

public class WndInterGuildManorReward : WndBase
{
    /// <summary>
    /// -1 means no tab is selected; HandleTabClick ignores the current tab, so resetting this on
    /// hide lets OnShow select tab 0 again.
    /// </summary>
    private int _curTab = -1;

    private InterGuildManorModel _interGuildManorModel;

    private InterGuildManorMsg _interGuildManorMsg;

    private List<PanelBase> _panelList;

    private GameObject _weekPanel;

    private GameObject _monthPanel;

    private Text _txtTip;

    private List<ButtonHelper> _btnTabList;

    private ButtonHelper _btnHelp;

    private List<InterGuildVo> _guildList;

    private List<InterGuildManorRewardVo> _rewardList;

    private GridScroller _gridScroller;

    private Dictionary<Transform, RewardItem> _showItemDic;

    public override void Init()
    {
        base.Init();

        _panelList = new List<PanelBase>();
        _interGuildManorModel = ModelManager.Get<InterGuildManorModel>();
        _interGuildManorMsg = ModelManager.Get<InterGuildManorMsg>();
    }

    protected override void InitUI()
    {
        base.InitUI();

        _go.RaycastEnabled("bg/mask");
        GameObject btnClose = UnityUtils.SearchIncludeChildren(_go, "CommonCloseBtn");
        btnClose.RaycastEnabled();
        UIUtil.SetClickFunc(btnClose, delegate
        {
            // The close button only hides the window, which runs OnHide and resets the tab.
            IsVisible = false;
        });
        _weekPanel = UnityUtils.Search(_go, "weekPanel");
        _monthPanel = UnityUtils.Search(_go, "monthPanel");
        _txtTip = UnityUtils.Search<Text>(_go, "tip");
        _btnTabList = new List<ButtonHelper>(2);
        for (int i = 0; i < 2; i++)
        {
            // Copies i so that each click closure keeps its own tab; the for variable is shared,
            // so without the copy every button would pass 2.
            int tab = i;
            // Buttons btn1 and btn2 map to tab 0 (week) and tab 1 (month).
            GameObject tabBtn = UnityUtils.Search(_go, "btn" + (i + 1));
            ButtonHelper btnTab = new ButtonHelper(tabBtn);
            _btnTabList.Add(btnTab);
            _uiTab.AddTab(btnTab);
            btnTab.SetClickEvent(delegate
            {
                HandleTabClick(tab);
            });
        }
        // Maps each pooled row transform to the view built for it, so rows are wrapped once and
        // then reused.
        _showItemDic = new Dictionary<Transform, RewardItem>();
        GameObject scrollObj = UnityUtils.Search(_go, "ScrollView");
        scrollObj.RaycastEnabled();
        _gridScroller = scrollObj.AddComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = UnityUtils.SearchIncludeChildren(scrollObj, "item");
        _gridScroller._grid = UnityUtils.Search<RectTransform>(scrollObj, "grid");
        // The scroller calls OnScrollChange with a row transform and a data index for each row it
        // shows.
        _gridScroller.Init(OnScrollChange);
    }

    private void OnScrollChange(Transform trans, int index)
    {
        RewardItem item;
        if (!_showItemDic.ContainsKey(trans))
        {
            item = new RewardItem(trans.gameObject, null);
            _showItemDic.Add(trans, item);
        }
        RewardItem curItem = _showItemDic[trans];
        // The same index reads both lists, so _rewardList needs at least _guildList.Count entries.
        curItem.SetData(_guildList[index], _rewardList[index], _curTab);
    }

    private void UpdateList()
    {
        // A Lua result of 1 replaces the whole rebuild; 2 runs UpdateList_1 after it, and any
        // other value just continues.
        int rtn = _uiTab.CheckLuaFunc("UpdateList_0", _curTab.ToString());
        if (rtn == 1)
        {
            return;
        }
        // The reward type is the tab plus one: week asks for type 1 and month for type 2.
        _rewardList = _interGuildManorModel.RewardHelper.GetReawrdList(_curTab + 1);
        _guildList = _curTab == 0 ? _interGuildManorModel.GuildInfoHelper.GuildList : _interGuildManorModel.GuildInfoHelper.GuildMonthList;
        if (_guildList.Count <= 0)
        {
            // With no guild data yet, the template list fills the rows so the grid is not empty.
            _guildList = _interGuildManorModel.GuildInfoHelper.GuildTemplateList;
        }
        // The tip text uses a different word id for each tab.
        _txtTip.text = LanguageManager.GetWord(_curTab == 0 ? 321004 : 321003);
        // The row count drives the scroller, which then calls OnScrollChange for the visible rows.
        _gridScroller.UpdateItemCount(_guildList.Count);
        if (rtn == 2)
        {
            _uiTab.CheckLuaFunc("UpdateList_1", _curTab.ToString());
        }
    }

    private void HandleTabClick(int tab)
    {
        if (_curTab == tab)
        {
            return;
        }
        int rtn = _uiTab.CheckLuaFunc("HandleBtnClick_0", tab.ToString());
        if (rtn == 1)
        {
            return;
        }
        // Set before UpdateList because UpdateList reads _curTab to choose its lists.
        _curTab = tab;
        _btnTabList.Selected(tab);
        _weekPanel.SetActive(tab == 0);
        _monthPanel.SetActive(tab == 1);
        UpdateList();
        if (rtn == 2)
        {
            _uiTab.CheckLuaFunc("HandleBtnClick_1", tab.ToString());
        }
    }

    private void ListenInterGuildManorInfoUpdate(object obj)
    {
        // Rebuilds whichever tab is current using the updated model data.
        UpdateList();
    }

    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnInterGuildManorInfoUpdate, ListenInterGuildManorInfoUpdate);
    }

    protected override void OnShow()
    {
        base.OnShow();

        _panelList.Foreach((PanelBase panel) =>
        {
            panel.OnViewShow();
        });
        // The list is built first from the current model data; ListenInterGuildManorInfoUpdate
        // rebuilds it when an update event fires.
        HandleTabClick(0);
        _interGuildManorMsg.ReqInterGuildManorInfo();
    }

    protected override void OnHide()
    {
        base.OnHide();

        _panelList.Foreach((PanelBase panel) =>
        {
            panel.OnViewHide();
        });
        _curTab = -1;
    }

    public override void Dispose()
    {
        base.Dispose();

        _panelList.ForeachDispose();
        _panelList.Clear();
    }

    /// <summary>
    /// One row: a rank badge, guild name, points, and a week layout (two win slots and one lose
    /// slot) or a month layout (four win slots).
    /// </summary>
    private class RewardItem : BaseItemView, IDisposable
    {
        private GameObject _weekPanel;

        private GameObject _monthPanel;

        private List<GameObject> _bgList;

        private IconHelper _imgRank;

        private Text _txtRank;

        private Text _txtGuildName;

        private Text _txtPoint;

        private List<IconHelper> _imgMonthWinRewardList;

        private List<IconHelper> _imgWeekWinRewardList;

        private List<IconHelper> _imgWeekLoseRewardList;

        public RewardItem(GameObject go, ScrollRect scrollRect = null)
             : base(go, scrollRect)
        {
            InitView();
        }

        protected override void InitView()
        {
            base.InitView();

            _weekPanel = UnityUtils.Search(_go, "weekRewards");
            _monthPanel = UnityUtils.Search(_go, "monthRewards");
            _bgList = new List<GameObject>(2);
            // bg1 and bg2 are the alternating row backgrounds chosen in SetData.
            for (int i = 0; i < 2; i++)
            {
                _bgList.Add(UnityUtils.Search(_go, "bg" + (i + 1)));
            }
            _imgRank = new IconHelper(UnityUtils.Search<Image>(_go, "imgRank"));
            _txtRank = UnityUtils.Search<Text>(_go, "rank");
            _txtGuildName = UnityUtils.Search<Text>(_go, "name");
            _txtPoint = UnityUtils.Search<Text>(_go, "point");
            _imgMonthWinRewardList = new List<IconHelper>(4);
            _imgWeekWinRewardList = new List<IconHelper>(2);
            _imgWeekLoseRewardList = new List<IconHelper>(1);
            for (int i = 0; i < 4; i++)
            {
                _imgMonthWinRewardList.Add(new IconHelper(UnityUtils.Search(_go, "monthRewards/item" + i)));
            }
            for (int i = 0; i < 2; i++)
            {
                _imgWeekWinRewardList.Add(new IconHelper(UnityUtils.Search(_go, "weekRewards/item" + i)));
            }
            // The week layout's third slot, item2, holds the lose reward; item0 and item1 hold the
            // win rewards.
            _imgWeekLoseRewardList.Add(new IconHelper(UnityUtils.Search(_go, "weekRewards/item2")));
        }

        public void SetData(InterGuildVo vo, InterGuildManorRewardVo rewardVo, int type)
        {
            _bgList.Foreach((GameObject v, int index) =>
            {
                // Rank parity picks the background: rank 3 gives 3 % 2 = 1, so bg2 shows, and rank
                // 4 shows bg1.
                v.SetActive(vo.Rank % 2 == index);
            });
            bool inTop3 = vo.Rank > 0 && vo.Rank <= 3;
            // Ranks 1 to 3 get icons paiming1 to paiming3; any other rank, 0 included, uses
            // paiming4.
            _imgRank.SetIcon("ui/interguildmanor", "paiming" + (inTop3 ? vo.Rank : 4), true);
            _txtRank.text = string.Format("第{0}名", vo.Rank);
            _txtGuildName.text = vo.GuildName;
            _txtPoint.text = vo.Point.ToString();
            _weekPanel.SetActive(type == 0);
            _monthPanel.SetActive(type == 1);
            // For the week tab, win rewards fill item0 and item1 and the first lose reward fills
            // item2. Slots past a list's count are hidden, and rewards past the slot count are not
            // shown; for example, three win rewards show only the first two.
            if (type == 0)
            {
                List<InterGuildManorRewardItemVo> winRewardList = rewardVo.WinRewardList;
                _imgWeekWinRewardList.Foreach((IconHelper v, int index) =>
                {
                    v.SetVisible(index < winRewardList.Count);
                    if (index < winRewardList.Count)
                    {
                        ConfigItemBase itemConfig = ConfigManager.GetConfig<ConfigItemBase>(winRewardList[index].ItemId);
                        v.SetIcon(itemConfig.Folder, itemConfig.Icon);
                        v.SetQuality(itemConfig.Quality);
                        v.SetNum(winRewardList[index].Num, 24, "fefefe", "000000", TextAnchor.MiddleRight);
                        // A count label appears only for more than one item.
                        v.SetNumVisible(winRewardList[index].Num > 1);
                        v.SetScale(0.9f);
                        v.SetClickEvent(delegate
                        {
                            // The closure keeps this slot's item config, so a tap opens the tip
                            // for that item.
                            ViewManager.Get<WndTemplateItemTip>().Show(itemConfig);
                        });
                    }
                });
                List<InterGuildManorRewardItemVo> loseRewardList = rewardVo.LoseRewardList;
                _imgWeekLoseRewardList.Foreach((IconHelper v, int index) =>
                {
                    v.SetVisible(index < loseRewardList.Count);
                    if (index < loseRewardList.Count)
                    {
                        ConfigItemBase itemConfig = ConfigManager.GetConfig<ConfigItemBase>(loseRewardList[index].ItemId);
                        v.SetIcon(itemConfig.Folder, itemConfig.Icon);
                        v.SetQuality(itemConfig.Quality);
                        v.SetNum(loseRewardList[index].Num, 24, "fefefe", "000000", TextAnchor.MiddleRight);
                        v.SetNumVisible(loseRewardList[index].Num > 1);
                        v.SetScale(0.9f);
                        v.SetClickEvent(delegate
                        {
                            ViewManager.Get<WndTemplateItemTip>().Show(itemConfig);
                        });
                    }
                });
            }
            else
            {
                List<InterGuildManorRewardItemVo> winRewardList = rewardVo.WinRewardList;
                _imgMonthWinRewardList.Foreach((IconHelper v, int index) =>
                {
                    v.SetVisible(index < winRewardList.Count);
                    if (index < winRewardList.Count)
                    {
                        ConfigItemBase itemConfig = ConfigManager.GetConfig<ConfigItemBase>(winRewardList[index].ItemId);
                        v.SetIcon(itemConfig.Folder, itemConfig.Icon);
                        v.SetQuality(itemConfig.Quality);
                        v.SetNum(winRewardList[index].Num, 24, "fefefe", "000000", TextAnchor.MiddleRight);
                        v.SetNumVisible(winRewardList[index].Num > 1);
                        v.SetScale(0.9f);
                        v.SetClickEvent(delegate
                        {
                            ViewManager.Get<WndTemplateItemTip>().Show(itemConfig);
                        });
                    }
                });
            }
        }

        public override void Dispose()
        {
            // Releases the rank icon and every reward slot helper, then empties the slot lists.
            _imgRank.Dispose();
            _imgWeekWinRewardList.ForeachDispose();
            _imgWeekWinRewardList.Clear();
            _imgMonthWinRewardList.ForeachDispose();
            _imgMonthWinRewardList.Clear();
            _imgWeekLoseRewardList.ForeachDispose();
            _imgWeekLoseRewardList.Clear();
        }
    }
}
