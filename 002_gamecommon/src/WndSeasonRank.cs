/*
 * Hosts a tabbed ranking window whose tabs are built from config at InitUI: fixed activity ids 2
 * and 21, every season-rank row with IsShow set, and a guild manor temple tab under the local id
 * 999. Changing a tab stores its index and calls SwitchView, which gives a Lua hook a chance to
 * take over, then activates the one sub-view matching the tab's data id and refreshes every tab's
 * red-point marker. The same red-point refresh runs on arena, temple and guild update events.
 * Hiding and disposing the window deactivates or disposes all four sub-views.
 */
using System.Collections.Generic;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Linq;
using System;
using BRIBETEC.Base;


public class WndSeasonRank : WndBase
{
    /// <summary>
    /// Local tab id for the temple view; it only has to stay distinct from the activity and
    /// season-rank ids placed in _dataList.
    /// </summary>
    const int GuildManorTempleId = 999;
    private Button _closeBtn;
    private Image _imgTitle;
    private List<ButtonHelper> _tabBtns = new List<ButtonHelper>();
    /// <summary>
    /// Parallel lists: _dataList[i] and _dataName[i] describe tab i, so both must be appended
    /// together.
    /// </summary>
    private List<int> _dataList = new List<int>();//数据表的id
    private List<string> _dataName = new List<string>();//数据表的名字
    private int _tabIndex;

    private SeasonRankMainView _mainView;
    private WndAsyncPVP _asyncPvp;
    private InceptionRankView _inceptionRankView;

    private GuildManorTempleView _guildManorTempleView;


    public override void Init()
    {
        base.Init();
        DependentList.Add("ui/common");
        wndType = WndType.NeedBg;
    }

    protected override void RegistEvents()
    {
        base.RegistEvents();
        EventManager.Regist(EventEnum.OnMsgArenaInfoResponse, OnUpdateRedPointHanlder);
        EventManager.Regist(EventEnum.onMsgRespArenaGetAward, OnUpdateRedPointHanlder);
        EventManager.Regist(EventEnum.onMsgArenaVipBugTimes, OnUpdateRedPointHanlder);
        EventManager.Regist(EventEnum.OnGuildManorTempleUpdate, OnUpdateRedPointHanlder);
        EventManager.Regist(EventEnum.OnSelfGuildDataUpdate, OnUpdateRedPointHanlder);
    }
    protected override void InitUI()
    {
        base.InitUI();
        _closeBtn = GetComponent<Button>("CommonCloseBtn");
        _closeBtn.onClick.AddListener(OnCloseBtnClickHandler);

        _imgTitle = GetComponent<Image>("CommonWnd/TitileImg");
        InitActIds();
        GameObject togglesRoot = GetGameObject("toggles");
        var firstRoot = GetGameObject("toggles/btn0");
        var firstBtn = new ButtonHelper(firstRoot);
        // The first tab uses the existing button; later tabs are clones of it and capture their
        // own index in tempIndex, since the loop variable would otherwise be shared by every
        // closure.
        firstBtn.SetClickEvent(() =>
        {
            if (_tabIndex != 0)
            {
                HandleTabChange(0);
            }
        });
        // Guarded because InitActIds could in principle leave the lists empty, though with the
        // shown code it always adds at least three entries.
        if (_dataList.Count > 0)
            firstBtn.SetName(_dataName[0]);
        _tabBtns.Add(firstBtn);

        for (int i = 1; i < _dataList.Count; i++)
        {
            int tempIndex = i;
            GameObject btn = GameObject.Instantiate(firstRoot);
            btn.name = "btn" + i;
            btn.transform.SetParent(togglesRoot.transform);
            btn.transform.localPosition = Vector3.zero;
            btn.transform.localScale = Vector3.one;
            ButtonHelper btnHelper = new ButtonHelper(btn);
            btnHelper.SetClickEvent(() =>
            {
                if (_tabIndex != tempIndex)
                {
                    HandleTabChange(tempIndex);
                }
            });
            btnHelper.SetName(_dataName[tempIndex]);
            _tabBtns.Add(btnHelper);
            _uiTab.AddTab(btnHelper);
        }

        _mainView = new SeasonRankMainView(GetGameObject("GoMain"));
        _mainView.isActive = false;
        _asyncPvp = new WndAsyncPVP(GetGameObject("GoAsyncPVP"));
        _asyncPvp.isActive = false;

        _inceptionRankView = new InceptionRankView(GetGameObject("GoInception"));
        _inceptionRankView.isActive = false;

        _guildManorTempleView = new GuildManorTempleView(GetGameObject("GoGuildManorTemple"));
        _guildManorTempleView.isActive = false;

    }
    /// <summary>
    /// Tab order is fixed: id 2 at index 0, id 21 at index 1, then season-rank rows in config
    /// order, then the temple tab last; with two shown season-rank rows the temple tab lands at
    /// index 4.
    /// </summary>
    private void InitActIds()
    {
        _dataList.Clear();
        _dataName.Clear();

        var rankPK = ConfigManager.GetConfig<ConfigDailyactivites>(2);
        _dataList.Add(2);
        _dataName.Add(rankPK.Name);
        var inception = ConfigManager.GetConfig<ConfigDailyactivites>(21);
        _dataList.Add(21);
        _dataName.Add(inception.Name);
        List<ConfigSeasonrank> listConfig = ConfigManager.GetConfigs<ConfigSeasonrank>().Cast<ConfigSeasonrank>().ToList();
        for (int i = 0; i < listConfig.Count; i++)
        {
            if (listConfig[i].IsShow != 0)
            {
                _dataList.Add(listConfig[i].ID);
                _dataName.Add(listConfig[i].ActName);
            }
        }
        _dataList.Add(GuildManorTempleId);
        _dataName.Add("主宰神殿");


    }

    protected override void OnShow()
    {
        base.OnShow();
        // Reapplies the stored index, so reopening the window returns to the last tab or to the
        // one chosen through Show.
        _tabBtns.Selected(_tabIndex);

        SwitchView();
    }

    protected override void OnHide()
    {
        base.OnHide();
        _mainView.isActive = false;
        _asyncPvp.isActive = false;
        _inceptionRankView.isActive = false;
        _guildManorTempleView.isActive = false;
    }

    public override void Dispose()
    {
        base.Dispose();
        _mainView.OnDispose();
        _asyncPvp.OnDispose();
        _inceptionRankView.OnDispose();
        _guildManorTempleView.OnDispose();
    }

    private void OnCloseBtnClickHandler()
    {
        IsVisible = false;
    }

    /// <summary>
    /// Negative indices are ignored; an index past the end is stored but SwitchView then changes no
    /// view.
    /// </summary>
    private void HandleTabChange(int index)
    {
        if (index < 0)
        {
            return;
        }
        _tabIndex = index;
        _tabBtns.Selected(_tabIndex);
        
        SwitchView();
    }

    private void SwitchView()
    {

        // The Lua hook runs first: a result of 1 skips all native switching, and a result of 2
        // lets native switching run and then calls the SwitchViewed hook.
        int action = _uiTab.CheckLuaFunc("SwitchView", _tabIndex.ToString());
        if (1 == action)
            return;

        if (_tabIndex >= _dataList.Count)
        {
            return;
        }
        int dataId = _dataList[_tabIndex];
        switch (dataId)
        {
            // Only season-rank ids 39 and 62 use the main view, which is shown with that row's
            // config; any other season-rank id reaches the default branch and leaves every
            // sub-view hidden.
            case 39:
            case 62:
                _asyncPvp.isActive = false;
                _inceptionRankView.isActive = false;
                _guildManorTempleView.isActive = false;
                var config = ConfigManager.GetConfig<ConfigSeasonrank>(dataId);
                _mainView.Show(config);
                break;
            case 2:
                _mainView.isActive = false;
                _asyncPvp.isActive = true;
                _inceptionRankView.isActive = false;
                _guildManorTempleView.isActive = false;
                break;
            case 21:
                _mainView.isActive = false;
                _asyncPvp.isActive = false;
                _inceptionRankView.isActive = true;
                _guildManorTempleView.isActive = false;
                break;

            case GuildManorTempleId:
                _mainView.isActive = false;
                _asyncPvp.isActive = false;
                _inceptionRankView.isActive = false;
                _guildManorTempleView.isActive = true;
                break;

            default:
                _mainView.isActive = false;
                _asyncPvp.isActive = false;
                _inceptionRankView.isActive = false;
                _guildManorTempleView.isActive = false;
                break;
        }
        UpdateRedPoint();

        if (2 == action) {
            action = _uiTab.CheckLuaFunc("SwitchViewed", _tabIndex.ToString());
        }
    }


    public void Show(int index)
    {
        // The index is 1-based: Show(3) selects tab 2, and Show(0) or lower is clamped to tab 0.
        _tabIndex = index - 1;
        _tabIndex = _tabIndex < 0 ? 0 : _tabIndex;
        if (IsVisible)
        {
            HandleTabChange(_tabIndex);
        }
        else
        {
            // When hidden, only the index is stored; OnShow selects that tab and calls SwitchView
            // when the window appears.
            IsVisible = true;
        }
    }

    /// <summary>
    /// Each tab's "tip" marker asks the view that owns its id; every id other than 2, 21 and the
    /// temple id asks the main view.
    /// </summary>
    private void UpdateRedPoint()
    {
        for (int i = 0; i < _dataList.Count; i++)
        {
            var dataId = _dataList[i];
            if (dataId == 2)
            {
                _tabBtns[i].BasePanel.Search("tip").SetActive(_asyncPvp.NeedShowRedPoint());
            }
            else if (dataId == 21)
            {
                _tabBtns[i].BasePanel.Search("tip").SetActive(_inceptionRankView.NeedShowRedPoint());
            }
            else if (dataId == GuildManorTempleId)
            {
                _tabBtns[i].BasePanel.Search("tip").SetActive(ModelManager.Get<GuildManorModel>().TempleHelper.IsRewardGettable());
            }
            else
            {
                _tabBtns[i].BasePanel.Search("tip").SetActive(_mainView.NeedShowRedPoint());
            }
        }
    }

    private void OnUpdateRedPointHanlder(object obj)
    {
        UpdateRedPoint();
    }


    /// <summary>
    /// Wraps a separate window: making this sub-view visible shows WndGuildManorTemple, hiding it
    /// hides that window, and disposing it disposes the window instance.
    /// </summary>
    public class GuildManorTempleView : BaseSubView
    {
        public GuildManorTempleView(GameObject go) : base(go)
        {
        }

        protected override void OnVisible()
        {
            base.OnVisible();
            UIManager.Instance.ShowWnd<WndGuildManorTemple>();
        }

        protected override void OnInvisible()
        {
            base.OnInvisible();
            UIManager.Instance.HideWnd<WndGuildManorTemple>();
        }

        public override void OnDispose()
        {
            base.OnDispose();
            UIManager.Instance.GetWndIntance<WndGuildManorTemple>().Dispose();
        }
    }


}
