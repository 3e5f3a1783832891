/*
 * Shows one leaderboard: a title row, the player's own row, and a virtualized scrolling list of
 * entries driven by a GridScroller. UpdateType switches boards by looking up the board's data list
 * and config in the shared model. It then resets the scroll offset, the tip line, the list, the
 * column layout and the self row, in that order. The GridScroller calls OnScrollChange to bind
 * each visible row object to an entry index, using a RankListItem cached per Transform. Selection
 * is tracked by entry in _currentInfo, so the highlight follows the entry when row objects are
 * reused for other indices.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RankListView : BaseRankSubView
{
    RankTitleItem _titleView;
    RankListItem _selfInfoView;
    GameObject _gridGo;
    GameObject _templateItem;
    ScrollRect _scroll;

    RankListItem _currentItem;
    GameObject _tipsGo;
    Text _infoTxt;
    ExtendText _tipTxt;

    /// <summary>
    /// Row height comes from the grid layout's cell size. TopToItem multiplies it by an entry
    /// position to get a scroll offset.
    /// </summary>
    float itemHeight;
    int _type;

    ConfigRank _template;
    WorldLevelModel _worldLevelModel;

    /// <summary>
    /// Maps each recycled row object to its RankListItem wrapper, so a wrapper is built once per
    /// row object and reused for every index that row later shows.
    /// </summary>
    private Dictionary<Transform, RankListItem> _showItemDic = new Dictionary<Transform, RankListItem>();

    public RankListView(GameObject go)
        : base(go)
    {
    }

    /// <summary>
    /// The grid's anchored position at start. It is restored whenever a board is switched or the
    /// view hides, so a new list returns to its starting scroll offset.
    /// </summary>
    private Vector3 _resetPos;

    protected override void InitView()
    {
        base.InitView();
        _worldLevelModel = ModelManager.Get<WorldLevelModel>();

        _titleView = new RankTitleItem(GetGameObject("titles"));
        _selfInfoView = new RankListItem(GetGameObject("selfInfo"));
        _selfInfoView.IsSelf = true;
        _gridGo = GetGameObject("contentScroll/grid");
        _resetPos = _gridGo.GetComponent<RectTransform>().anchoredPosition;
        itemHeight = _gridGo.GetComponent<GridLayoutGroup>().cellSize.y;
        _tipsGo = GetGameObject("tipBtn");
        _infoTxt = GetComponent<Text>("selfInfo/InfoTxt");
        _templateItem = GetGameObject("item");
        _templateItem.gameObject.SetActive(false);
        // ExtendText is added at runtime, and clicks on its rich-text tags are routed to
        // OnTipTxtClick.
        _tipTxt = GetGameObject("tipBtn/Text").AddComponent<ExtendText>();
        _tipTxt.SetFontSize(20);
        _tipTxt.SetAnchor(TextAnchor.UpperCenter);
        _tipTxt.SetColor(GlobalDefine.COLOR_BROWN, "0d7a0b");
        _tipTxt.OnClick = OnTipTxtClick;

        _scroll = GetComponent<ScrollRect>("contentScroll");

        _selfInfoView.Clear(4);
        UIEventListener.Get(_selfInfoView.gameObject)._onClick = OnSelfInfoClickHandler;

        GameObject icon = _tipsGo.transform.FindChild("Image").gameObject;
        UIEventListener.Get(icon)._onClick = IconClickHandler;

        // The scroller is set up last because it needs the _templateItem and _gridGo found above.
        InitGridScroller();
    }

    /// <summary>
    /// The tags "sing" and "beauty" open their list windows. Any other tag is ignored.
    /// </summary>
    void OnTipTxtClick(string tag, string[] param)
    {
        switch (tag)
        {
            case "sing":
                {
                    ViewManager.Get<WndSingList>().IsVisible = true;
                    break;
                }
            case "beauty":
                {
                    ViewManager.Get<WndBeautyList>().IsVisible = true;
                    break;
                }
        }
    }

    public void UpdateType(int type)
    {
        _type = type;
        List<RankData> dataList = _model.rankDataDic[_type];
        if (dataList == null)
        {
            Log.LogError("排行榜数据为空，type=" + _type);
            return;
        }
        // An empty list triggers a server request, but the empty list is still drawn below.
        // UpdateRankInfos redraws from the same list later, without resetting the scroll offset or
        // the layout.
        if (dataList.Count == 0)
        {
            _model.ReqRankListInfo(RoleModel.PlayerId, type);
        }

        _template = _model.rankConfigDic[_type];
        if (_template == null)
        {
            Log.LogError("排行榜配置为空，type=" + _type);
            return;
        }
        // Board type 10 also requests the player's info from MobaModel. While this view is shown,
        // SetSelfInfo reruns whenever MobaAchievementUpdate fires.
        if (type == 10)
        {
            ModelManager.Get<MobaModel>().MsgRequestMobaPlayerInfo(RoleModel.PlayerId);
        }
        _gridGo.GetComponent<RectTransform>().anchoredPosition = _resetPos;
        UpdateTipGo();
        SetRankListData(dataList, _type);
        UpdateTitleAndSelfInfo();
        SetSelfInfo();
    }

    /// <summary>
    /// Hides the tip line when the board has no description id. Board type 32 formats its
    /// description with the current world level as an argument.
    /// </summary>
    private void UpdateTipGo()
    {
        if (_template == null || _template.DesId == 0)
        {
            _tipsGo.SetActive(false);
            return;
        }

        _tipsGo.SetActive(true);
        string str = "";
        if (_type == 32)
        {
            str = LanguageManager.GetWord(_template.DesId, _worldLevelModel.WorldLevel);
        }
        else
        {
            str = LanguageManager.GetWord(_template.DesId);
        }
        _tipTxt.SetRichText(str);
    }

    /// <summary>
    /// Opens a popup with the board's TipId text. Nothing happens when there is no board or its
    /// TipId is 0.
    /// </summary>
    private void IconClickHandler(GameObject go)
    {
        if (_template == null || _template.TipId == 0)
        {
            return;
        }
        ViewManager.Get<WndPopup>().Show(LanguageManager.GetWord(1001747), LanguageManager.GetWord(_template.TipId), false, null);
    }

    public override void OnShow()
    {
        base.OnShow();
        EventManager.Regist(EventEnum.MobaAchievementUpdate, UpdateSelfMobaInfo);
    }

    /// <summary>
    /// Unregisters the event that OnShow registered, drops the highlight and restores the scroll
    /// offset, so the next show starts with no selection.
    /// </summary>
    public override void OnHide()
    {
        base.OnHide();
        EventManager.UnRegist(EventEnum.MobaAchievementUpdate, UpdateSelfMobaInfo);
        if (_currentItem != null)
        {
            _currentItem.isSelect = false;
            _currentItem = null;
        }
        _gridGo.GetComponent<RectTransform>().anchoredPosition = _resetPos;
    }
    private void UpdateSelfMobaInfo(object obj)
    {
        SetSelfInfo();
    }

    public void UpdateRankInfos()
    {
        List<RankData> dataList = _model.rankDataDic[_type];
        if (dataList == null)
        {
            Log.LogError("排行榜数据为空，type=" + _type);
            return;
        }
        SetRankListData(dataList, _type);
        SetSelfInfo();
    }

    private void UpdateTitleAndSelfInfo()
    {
        if (_template == null)
        {
            Log.LogError("不存在排行榜");
            return;
        }
        _titleView.SetAllTextPos(_template.TextPosList);
        _titleView.SetLinesPos(_template.LinePosList);
        _titleView.SetData(_template.TabNames);
        _selfInfoView.SetAllTextPos(_template.TextPosList);
    }

    /// <summary>
    /// Picks a message for some boards: types 6 and 7 when the player is not in a guild, type 11
    /// unless married, and types 24 and 25 when the model lacks the matching info. The self row
    /// then shows the model's entry for this type, or is cleared if there is none. The VIP and sex
    /// icons appear only when no message was set.
    /// </summary>
    private void SetSelfInfo()
    {
        if (_type == 6 || _type == 7)
        {
            if (!ModelManager.Get<GuildModel>().IsInGuildByData())
            {
                _infoTxt.text = LanguageManager.GetWord(1001748);
            }
            else
            {
                _infoTxt.text = string.Empty;
            }
        }
        else if (_type == 11 && ModelManager.Get<LoveModel>().Status != LoveStatus.Married)
            _infoTxt.text = LanguageManager.GetWord(103040);
        else if (_type == 24 && _model.selfInfo == null)
            _infoTxt.text = LanguageManager.GetWord(110029);
        else if (_type == 25 && _model.beautyInfo == null)
            _infoTxt.text = LanguageManager.GetWord(140020);
        else
            _infoTxt.text = string.Empty;

        if (_model.selfRankDic.ContainsKey(_type))
            _selfInfoView.SetData(_model.selfRankDic[_type]);
        else
            _selfInfoView.Clear();

        if (string.IsNullOrEmpty(_infoTxt.text))
        {
            _selfInfoView.SetSelfVIPActive(true);
            _selfInfoView.SetImgSexActive(true);
        }
        else
        {
            _selfInfoView.SetSelfVIPActive(false);
            _selfInfoView.SetImgSexActive(false);
        }
    }

    List<RankData> _dataList;
    GridScroller _gridScroll;
    RankData _currentInfo;

    /// <summary>
    /// Sorts the shared model list in place by position, then rebuilds the scroller with one row
    /// per entry.
    /// </summary>
    private void SetRankListData(List<RankData> dataList, int type)
    {
        _dataList = dataList;
        _dataList.Sort(Compare);
        _gridScroll.Clear();
        _gridScroll.UpdateItemCount(_dataList.Count, false);
    }

    /// <summary>
    /// Sorts ascending by position. Equal positions compare as 0, and List.Sort is unstable, so
    /// ties may end up in either order.
    /// </summary>
    private int Compare(RankData data0, RankData data1)
    {
        if (data0.position < data1.position)
        {
            return -1;
        }
        else if (data0.position == data1.position)
        {
            return 0;
        }
        else
        {
            return 1;
        }
    }

    /// <summary>
    /// If this board has no self entry or its position is -1, a tip is shown. Otherwise the
    /// matching entry becomes the selection, the visible rows are refreshed so that OnScrollChange
    /// re-highlights it, and the list scrolls to it.
    /// </summary>
    private void OnSelfInfoClickHandler(GameObject go)
    {
        if (!_model.selfRankDic.ContainsKey(_type) || _model.selfRankDic[_type].position == -1)
        {
            string content = ConfigManager.GetConfig<ConfigLanguage>(5005).Descript;
            QuickTips.ShowMsg(content);
            return;
        }

        _currentInfo = _dataList.Find(delegate(RankData da)
        {
            return da.position == _model.selfRankDic[_type].position;
        });
        _gridScroll.RefreshCurrent();
        TopToItem(_model.selfRankDic[_type].position);
    }

    /// <summary>
    /// Stops inertia first so the scroll rect does not move the grid afterwards, then sets the
    /// grid's y to index times row height. For example, index 5 with 80-unit rows gives y = 400.
    /// </summary>
    public void TopToItem(int index)
    {
        _scroll.StopMovement();
        var pos = _gridGo.GetComponent<RectTransform>().anchoredPosition;
        pos.y = index * itemHeight;
        _gridGo.GetComponent<RectTransform>().anchoredPosition = pos;
    }

    /// <summary>
    /// Clicking the entry that is already selected does nothing. Otherwise the highlight moves from
    /// the previous row to this one.
    /// </summary>
    private void OnItemClickHandler(RankListItem item)
    {
        if (_currentInfo == item._rankData)
        {
            return;
        }
        _currentInfo = item._rankData;
        if (_currentItem != null)
        {
            _currentItem.isSelect = false;
        }
        _currentItem = item;
        _currentItem.isSelect = true;
    }

    public override void OnDispose()
    {
        base.OnDispose();
        _currentItem = null;
    }

    /// <summary>
    /// Called by the GridScroller for each row object that comes into view at a list index, and
    /// rebinds that row's data, column layout and click callback. When a selection exists, the
    /// row's highlight is cleared and reapplied only if the row now shows the selected entry. In
    /// that case _currentItem points to this row.
    /// </summary>
    void OnScrollChange(Transform trans, int index)
    {
        if (!_showItemDic.ContainsKey(trans))
        {
            RankListItem realItem = new RankListItem(trans.gameObject);
            _showItemDic.Add(trans, realItem);
        }
        RankListItem item = _showItemDic[trans];
        item.Index = index;
        item.type = _type;
        item.SetData(_dataList[index]);
        item.SetAllTextPos(_template.TextPosList);
        item.callBack = OnItemClickHandler;
        if (_currentInfo != null)
        {
            item.isSelect = false;
            if (_currentInfo == item._rankData)
            {
                item.isSelect = true;
                _currentItem = item;
            }
        }
    }

    /// <summary>
    /// The GridScroller is added to "contentScroll" only if it is missing. It scrolls vertically,
    /// uses _templateItem as its row prefab and reports each binding through OnScrollChange.
    /// </summary>
    void InitGridScroller()
    {
        _gridScroll = UGUITools.AddMissingComponent<GridScroller>(GetGameObject("contentScroll"));
        _gridScroll.MoveType = UIPageViewScrollType.Vertical;
        _gridScroll._itemPrefab = _templateItem;
        _gridScroll._grid = _gridGo.GetComponent<RectTransform>();
        _gridScroll.Init(OnScrollChange);
    }
}
