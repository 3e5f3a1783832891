/*
 * Drives the boss-graph page. Quality tabs on the left choose which BossGraphInfo list fills a
 * scrolling grid of BossGraphItem cells, and buttons open the total-attribute tips, fragment box,
 * group, bag and boss-count description. The number of tabs and the group unlock level come from
 * constant config rows. Show refreshes the red points and the current tab's list, and registers
 * five events that keep the red points and the boss count text current. Hide unregisters those
 * events, so the two calls must stay paired. ClearOnChangeRole rebuilds the tabs and the cell
 * cache.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BossGraphPanel
{
    GameObject _gameObject;
    Text _txtCount;
    List<GameObject> _qualityBtnRedPointGoList = new List<GameObject>();
    GameObject _fragmentRedPointGo;
    GameObject _groupRedPointGo;
    GameObject _bossLeftCountRedpointCount;
    Toggle _curToggle;
    List<Toggle> _tabBtnList = new List<Toggle>();
    List<GameObject> _tabBtnGoList = new List<GameObject>();
    GameObject _gridGo;
    GameObject _scrollRectGo;
    GameObject _itemTemplateGo;
    GridScroller _gridScroller;
    Dictionary<Transform, BossGraphItem> _showItemDic = new Dictionary<Transform, BossGraphItem>();
    /// <summary>
    /// Replaced in InitView by the number of rows in the open-quality config list.
    /// </summary>
    int _curOpenQualityCount = 5;
    BossGraphInfo _currentInfo;
    BossGraphItem _currentItem;
    int _curIndex;
    ShanHaiZhiModel _model;

    /// <summary>
    /// The group unlock level keeps its field default unless this config row exists.
    /// </summary>
    public BossGraphPanel(GameObject gameObject)
    {
        _model = ModelManager.Get<ShanHaiZhiModel>();
        ConfigConstconfig config = ConfigManager.GetConfig<ConfigConstconfig>(660008);
        if (config != null)
        {
            _bossGraphGroupOpenLv = (int)config.ConstValue;
        }
        _gameObject = gameObject;
        InitView();
    }

    void InitView()
    {
        GameObject totalAttrilBtnGo = GetGameObject("btnGroup/totalAttrilBtn");
        UIButton.Get(totalAttrilBtnGo)._onClick = TotalAttriBtnClickHandler;

        GameObject fragmentBtnGo = GetGameObject("btnGroup/fragmentBtn");
        UIButton.Get(fragmentBtnGo)._onClick = FragmentBtnClickHandler;

        GameObject detainBtnGo = GetGameObject("btnGroup/detainBtn");
        UIButton.Get(detainBtnGo)._onClick = DetainBtnClickHandler;

        GameObject bagBtnGo = GetGameObject("btnGroup/bagBtn");
        UIButton.Get(bagBtnGo)._onClick = BagBtnClickHandler;

        GameObject desBtnGo = GetGameObject("imgTaohao");
        UIButton.Get(desBtnGo)._onClick = DesBtnClickHandler;

        _fragmentRedPointGo = GetGameObject("btnGroup/fragmentBtn/imgRedPoint");
        _fragmentRedPointGo.SetActive(false);

        _groupRedPointGo = GetGameObject("btnGroup/detainBtn/imgRedPoint");
        _groupRedPointGo.SetActive(false);

        _bossLeftCountRedpointCount = GetGameObject("imgTaohao/imgRedpoint");
        _bossLeftCountRedpointCount.SetActive(false);

        _txtCount = GetComponent<Text>("txtCount");

        // Tab i maps to quality i + 1. Only the first _curOpenQualityCount paths are wired up and
        // the rest are hidden. The config list must therefore have between one and six rows: more
        // would run past this array, and none would leave _tabBtnList[0] out of range.
        string[] tabBtnPaths = new string[]{
            "left/grid/lvBtn", "left/grid/lanBtn", "left/grid/ziBtn",
            "left/grid/jinBtn", "left/grid/hongBtn", "left/grid/fenBtn"
        };

        // Only the row count is used. With four rows, the lv, lan, zi and jin tabs serve qualities
        // 1 to 4, and the hong and fen tabs are hidden.
        List<List<string>> openQualityList = StringUtil.FormatStr22DList(ConfigManager.GetConfig<ConfigConstconfig>(660007).ConstList, null);
        _curOpenQualityCount = openQualityList.Count;

        for (int i = 0; i < _curOpenQualityCount; i++)
        {
            Toggle btn = GetComponent<Toggle>(tabBtnPaths[i]);
            GameObject go = btn.gameObject;
            UIEventListener.Get(go)._onClick = TabBtnClickHandler;
            _tabBtnGoList.Add(go);
            _tabBtnList.Add(btn);

            GameObject redPointGo = GetGameObject(tabBtnPaths[i] + "/imgRedPoint");
            redPointGo.SetActive(false);
            _qualityBtnRedPointGoList.Add(redPointGo);

        }

        for(int i = _curOpenQualityCount; i < tabBtnPaths.Length; i++)
        {
            GameObject go = GetGameObject(tabBtnPaths[i]);
            go.SetActive(false);
        }

        // InitView always starts on the first tab, which is quality 1, and ClearOnChangeRole
        // relies on this to reset the selection.
        _curToggle = _tabBtnList[0];
        _curIndex = 0;
        _infoList = _model.GetBossGraphInfoListByQuality(_curIndex + 1);

        _gridGo = GetGameObject("right/scrowRect/grid");
        _scrollRectGo = GetGameObject("right/scrowRect");
        _itemTemplateGo = GetGameObject("right/scrowRect/grid/itemTemplate");
        _itemTemplateGo.SetActive(false);
        // The hidden template is the cell prefab, and OnScrollChange fills cells by index into
        // _infoList.
        _gridScroller = UGUITools.AddMissingComponent<GridScroller>(_scrollRectGo);
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = _itemTemplateGo;
        _gridScroller._grid = _gridGo.GetComponent<RectTransform>();
        _gridScroller.Init(OnScrollChange, _infoList.Count);
    }

    /// <summary>
    /// One BossGraphItem exists per reused transform. Each keeps its event subscriptions until
    /// ClearOnChangeRole disposes it. Assigning info redraws the cell.
    /// </summary>
    void OnScrollChange(Transform trans, int index)
    {
        if (!_showItemDic.ContainsKey(trans))
        {
            BossGraphItem bItem = new BossGraphItem(trans.gameObject);
            bItem.clickCallback = BossItemClickHandler;
            _showItemDic.Add(trans, bItem);
        }
        BossGraphItem item = _showItemDic[trans];
        BossGraphInfo info = _infoList[index];
        item.info = info;
    }

    void BossItemClickHandler(BossGraphItem item)
    {
        UIManager.Instance.GetWndIntance<WndBossGraphDetail>().Show(item.info);
    }

    /// <summary>
    /// Clicking the tab already shown does nothing. Otherwise the old toggle is turned off by hand
    /// before the new one is turned on, and then the grid is reloaded for quality index + 1.
    /// </summary>
    void TabBtnClickHandler(GameObject go)
    {
        int index = _tabBtnGoList.IndexOf(go);
        if(_curIndex == index) return;
        if (_curToggle != null)
        {
            _curToggle.isOn = false;
        }
        _curIndex = index;
        _curToggle = _tabBtnList[_curIndex];
        _curToggle.isOn = true;
        SetIndex(index);
    }

    void SetIndex(int index)
    {
        _infoList = _model.GetBossGraphInfoListByQuality(index + 1);
        _gridScroller.UpdateItemCount(_infoList.Count, false);
    }

    void AddEvent()
    {
        EventManager.Regist(EventEnum.onBossCountResponse, OnBossCountResponse);
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
        EventManager.Regist(EventEnum.onActiveBossGraph, OnActiveBossGraph);
        EventManager.Regist(EventEnum.onActiveBossGraphGroup, OnActiveBossGraphGroup);
        EventManager.Regist(EventEnum.onShanHaiRecordUpgrade, OnShanHaiRecordUpgrade);
    }

    void RemoveEvent()
    {
        EventManager.UnRegist(EventEnum.onBossCountResponse, OnBossCountResponse);
        EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
        EventManager.UnRegist(EventEnum.onActiveBossGraph, OnActiveBossGraph);
        EventManager.UnRegist(EventEnum.onActiveBossGraphGroup, OnActiveBossGraphGroup);
        EventManager.UnRegist(EventEnum.onShanHaiRecordUpgrade, OnShanHaiRecordUpgrade);
    }

    /// <summary>
    /// Events are registered only while the panel is shown, so this refreshes whatever they could
    /// have missed: the tab and group red points, the fragment red point and the current tab's
    /// list. The count text is filled later, when OnBossCountResponse runs.
    /// </summary>
    public void Show()
    {
        _model.MsgRequestJoinRewardCnt();
        _gameObject.SetActive(true);
        UpdateQualityBtnRedPoint();
        OnActiveBossGraphGroup(null);
        OnShanHaiRecordUpgrade(null);
        _infoList = _model.GetBossGraphInfoListByQuality(_curIndex + 1);
        _gridScroller.UpdateItemCount(_infoList.Count, false);
        AddEvent();
    }

    /// <summary>
    /// Tab i checks quality i + 1, matching the tab-to-quality mapping in InitView.
    /// </summary>
    void UpdateQualityBtnRedPoint()
    {
        for(int i = 0; i < _curOpenQualityCount; i++)
        {
            int quality = i + 1;
            bool show = _model.CheckBossGraphCanActiveByQuality(quality);
            _qualityBtnRedPointGoList[i].SetActive(show);
        }
    }

    /// <summary>
    /// Sums the three boss kinds. Left counts of 2, 1 and 0 with totals of 5, 3 and 2 give 3/10.
    /// </summary>
    void OnBossCountResponse(object obj)
    {
        int leftCount = _model.worldBossLeftCount + _model.homeBossLeftCount + _model.interBossLeftCount;
        int totalCount = _model.worldBossTotalCount + _model.homeBossTotalCount + _model.interBossTotalCount;
        _txtCount.text = string.Format("{0}/{1}", leftCount, totalCount);
    }

    void SetBossLeftCountRedpointActive()
    {
        int leftCount = _model.bossLeftCount;
        _bossLeftCountRedpointCount.SetActive(leftCount > 0);
    }

    /// <summary>
    /// Skipped while the ShanHaiZhi window is hidden.
    /// </summary>
    void OnBagUpdate(object obj)
    {
        WndShanHaiZhi wnd = UIManager.Instance.GetWndIntance<WndShanHaiZhi>();
        if (!wnd.IsVisible)
        {
            return;
        }

        UpdateQualityBtnRedPoint();
        OnShanHaiRecordUpgrade(null);
    }

    /// <summary>
    /// An activation can change a quality's activatable state, the group state and the fragment
    /// state, so all three kinds of red point are checked again.
    /// </summary>
    void OnActiveBossGraph(object obj)
    {
        UpdateQualityBtnRedPoint();
        OnActiveBossGraphGroup(null);
        OnShanHaiRecordUpgrade(null);
    }

    /// <summary>
    /// Default group unlock level, replaced in the constructor when the config row exists. It gates
    /// both the group red point and the group window.
    /// </summary>
    int _bossGraphGroupOpenLv = 220;
    /// <summary>
    /// Below the unlock level the red point is left as it was, which is hidden unless it had been
    /// shown earlier.
    /// </summary>
    void OnActiveBossGraphGroup(object obj)
    {
        int level = RoleControl.MainRole.RoleBaseData._level;
        if (level < _bossGraphGroupOpenLv)
        {
            return;
        }
        bool show = _model.CheckBossGraphGroupCanActive();
        _groupRedPointGo.SetActive(show);
    }

    void OnShanHaiRecordUpgrade(object obj)
    {
        bool show = _model.CheckFragmentCanUpgradeOneLv();
        _fragmentRedPointGo.SetActive(show);
    }

    /// <summary>
    /// The fight value sums single graphs, groups and bossGraphBoxInfo. Both counts are formatted
    /// as active/total before going into the tips text.
    /// </summary>
    void TotalAttriBtnClickHandler(GameObject go)
    {
        int bossGraphFightValue = _model.GetBossGraphFightValue();
        int bossGraphGroupFightValue = _model.GetBossGraphGroupFightValue();
        int totalFightValue = bossGraphFightValue + bossGraphGroupFightValue + _model.bossGraphBoxInfo.FightValue();
        List<BossGraphInfo> activeList = _model.bossGraphInfoList.FindAll(delegate(BossGraphInfo info) {
            return info.active;
        });

        string activeCountStr = string.Format("{0}/{1}", activeList.Count, _model.bossGraphInfoList.Count);

        List<BossGraphGroupInfo> activeGroupList = _model.bossGraphGroupInfoList.FindAll(delegate(BossGraphGroupInfo info) {
            return info.isActive;
        });

        string activeGroupCountStr = string.Format("{0}/{1}", activeGroupList.Count, _model.bossGraphGroupInfoList.Count);
        string attriStr = AttriUtil.GetAllAttriStr(_model.AllBossGraphAttriList(), "+", true);
        UIManager.Instance.GetWndIntance<WndCommonAttriTips>().Show(LanguageManager.GetWord(720005), LanguageManager.GetWord(720006, totalFightValue, activeCountStr, activeGroupCountStr, attriStr));
    }

    void FragmentBtnClickHandler(GameObject go)
    {
        UIManager.Instance.ShowWnd<WndBossGraphFragmentBox>();
    }

    /// <summary>
    /// Below the unlock level the player gets a tip quoting that level instead of the group window.
    /// </summary>
    void DetainBtnClickHandler(GameObject go)
    {
        int level = RoleControl.MainRole.RoleBaseData._level;
        if (level < _bossGraphGroupOpenLv)
        {
            QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000263), _bossGraphGroupOpenLv));
            return;
        }

        UIManager.Instance.ShowWnd<WndBossGraphGroup>();
    }

    void BagBtnClickHandler(GameObject go)
    {
        UIManager.Instance.ShowWnd<WndBossGraphBag>();
    }

    void DesBtnClickHandler(GameObject go)
    {
        ViewManager.Get<WndTip>().Show(LanguageManager.GetWord(720001, _model.worldBossLeftCount, _model.homeBossLeftCount, _model.interBossLeftCount), HorizontalWrapMode.Wrap, VerticalWrapMode.Overflow, TextAnchor.MiddleLeft);
    }

    /// <summary>
    /// Unregisters the events that Show added.
    /// </summary>
    public void Hide()
    {
        _gameObject.SetActive(false);
        RemoveEvent();
    }

    /// <summary>
    /// Holds the infos for the current tab. OnScrollChange indexes into it, so it is replaced
    /// before every UpdateItemCount.
    /// </summary>
    List<BossGraphInfo> _infoList  = new List<BossGraphInfo>();

    /// <summary>
    /// Drops cached cells and tab lists and disposes cells so they stop handling events; InitView
    /// is then rerun, so the tab lists are filled again and the first tab is selected.
    /// </summary>
    public void ClearOnChangeRole()
    {
        // The old toggle is cleared here because InitView only points _curToggle at the first tab
        // without changing its isOn.
        if (_curToggle != null)
        {
            _curToggle.isOn = false;
        }
        _qualityBtnRedPointGoList.Clear();
        _tabBtnGoList.Clear();
        _tabBtnList.Clear();
        foreach (var pair in _showItemDic)
        {
            BossGraphItem item = pair.Value;
            if (item != null)
            {
                item.Dispose();
            }
        }
        _showItemDic.Clear();
        InitView();
        // _curToggle now refers to the first tab, so turning it on shows the reset selection.
        _curToggle.isOn = true;
    }

    T GetComponent<T>(string path) where T : Component
    {
        return UGUITools.GetComponent<T>(_gameObject, path);
    }

    GameObject GetGameObject(string path)
    {
        return UGUITools.Find(_gameObject, path);
    }
}
