/*
 * Drives the guild info page: two tabs switch between an info sub-view and an upgrade sub-view,
 * and a sortable, virtualised list shows the guild's online members. Five clickable column titles
 * choose the sort key and direction, and a triangle marker moves under the chosen column. The
 * member list is rebuilt from the model when the page is shown, when a title is clicked and when
 * the member-list update event fires. Row wrappers are cached per recycled row Transform and
 * matched back to the selected member by reference, so the highlight survives scrolling and
 * refreshes.
 */
using game_common.net_msg;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;

public class GuildInfoView : BaseGuildView
{
    private Button _gobackBtn;
    private GameObject _desBtn;
    /// <summary>
    /// Index in this list matches the index of the sub-view in _viewList, so toggle 0 shows
    /// _infoSubView and toggle 1 shows _upgradeView.
    /// </summary>
    private List<NormalToggleView> _toggleList = new List<NormalToggleView>();
    /// <summary>
    /// Selected tab index, or -1 before any tab has been picked.
    /// </summary>
    private int _currentIndex = -1;
    private List<BaseGuildView> _viewList = new List<BaseGuildView>();
    private Text _onLineNumTxt;
    private GameObject _gridGo;
    private GameObject _itemGo;
    private List<GameObject> _titleTxtList = new List<GameObject>();
    private List<SoftTextInfo> _softTextList = new List<SoftTextInfo>();
    private Image _triangle;
    /// <summary>
    /// Index of the title column that drives sorting, or -1 when the default order is used.
    /// </summary>
    private int _currentSoftIndex = -1;
    private float _defaultY = -226;
    private GuildInfoSubView _infoSubView;
    private GuildUpgradeView _upgradeView;
    /// <summary>
    /// Keyed by the recycled row Transform, so each pooled row gets one wrapper; cleared whenever
    /// _dataList is replaced because the cached wrappers point at old indices.
    /// </summary>
    private Dictionary<Transform, GuildMemberAllInfoItem> _showItemDic = new Dictionary<Transform, GuildMemberAllInfoItem>();
    private BaseGuildItem _currentItem;
    private GridLayoutGroup _grid;
    private float _lastY;
    private GridScroller _gridScroll;
    private List<GuildMemberData> _dataList;
    /// <summary>
    /// Selected member kept by reference; rows compare against it as they are recycled to restore
    /// the highlight.
    /// </summary>
    private object _currentInfo;
    private const float ScrollHeight = 453.5f;

    public GuildInfoView(GameObject go = null)
        : base(go)
    {

    }

    protected override void InitView()
    {
        base.InitView();
        _gobackBtn = GetComponent<Button>("goBackBtn");
        _gobackBtn.RaycastEnabled();
        _desBtn = GetGameObject("desBtn");
        _desBtn.RaycastEnabled();
        _onLineNumTxt = GetComponent<Text>("txts/onLineNum");
        _gridGo = GetGameObject("contentScroll/grid");
        _itemGo = GetGameObject("contentItem");
        _itemGo.SetActive(false);
        _triangle = GetComponent<Image>("triangle");
        _triangle.gameObject.SetActive(false);
        _infoSubView = new GuildInfoSubView();
        _infoSubView.gameObject = GetGameObject("clubInfoView");

        _upgradeView = new GuildUpgradeView();
        _upgradeView.gameObject = GetGameObject("clubUpgradeView");

        // The order of these Add calls sets the tab index of each sub-view and must match the
        // order of toggles built in InitToggle.
        _viewList.Add(_infoSubView);
        _viewList.Add(_upgradeView);
        InitToggle();
        InitText();
        InitGridScroller();
    }

    private void InitToggle()
    {
        GameObject go = GetGameObject("clubInfoBtn");
        go.RaycastEnabled("bg");
        NormalToggleView view = new NormalToggleView(OnToggleClickHandler, go);
        view.SetColor(GlobalDefine.COLOR_WHITE, GlobalDefine.COLOR_WHITE);
        _toggleList.Add(view);

        go = GetGameObject("clubUpgradeBtn");
        go.RaycastEnabled("bg");
        view = new NormalToggleView(OnToggleClickHandler, go);
        view.SetColor(GlobalDefine.COLOR_WHITE, GlobalDefine.COLOR_WHITE);
        _toggleList.Add(view);

        // Selects the first tab at start-up; _currentIndex is -1 here, so the click goes through.
        OnToggleClickHandler(_toggleList[0]);
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        _gobackBtn.onClick.AddListener(OnGoBackClickHander);
        UIButton.Get(_desBtn)._onClick = OnDesBtnClick;
    }

    private void OnDesBtnClick(GameObject go)
    {
        ViewManager.Get<WndPopup>().Show(LanguageManager.GetWord(1001015), LanguageManager.GetWord(9056), false);
    }

    private void InitText()
    {
        // Expects five titles named txts/txt0 to txts/txt4, each paired with the name at the same
        // index in GuildUtil.InfoViewTitleNames.
        for (int i = 0; i < 5; i++)
        {
            Text text = GetComponent<Text>("txts/txt" + i);
            UIEventListener.Get(text.gameObject)._onClick = OnTitleTextClickHandler;
            SoftTextInfo info = new SoftTextInfo()
            {
                textView = text,
                defaultTxt = GuildUtil.InfoViewTitleNames[i],
                state = SoftTextState.None,
                triangle = _triangle,
            };
            info.Init();
            _softTextList.Add(info);
            _titleTxtList.Add(text.gameObject);
        }
    }

    public override void OnShow()
    {
        base.OnShow();
        UpdateOnLineMemberView(false);
        // Re-shows the sub-view that was open last; with no tab selected it falls back to the
        // first tab through Reset.
        if (_currentIndex != -1)
        {
            _viewList[_currentIndex].OnShow();
        }
        else
        {
            Reset();
        }

    }

    public override void OnHide()
    {
        base.OnHide();
        Reset();
        for (int i = 0; i < _viewList.Count; i++)
        {
            _viewList[i].OnHide();
        }

        // With no sort column picked there is no title state to clear, so the method stops here.
        if (_currentSoftIndex == -1)
        {
            return;
        }

        _softTextList[_currentSoftIndex].ResetState();
        _currentSoftIndex = -1;
        _currentIndex = -1;
    }

    protected override void RegistEvent()
    {
        base.RegistEvent();
        EventManager.Regist(EventEnum.OnGuildMemberListUpdate, OnSelfGuildDataChange);
    }

    protected override void RemoveEvent()
    {
        base.RemoveEvent();
        EventManager.UnRegist(EventEnum.OnGuildMemberListUpdate, OnSelfGuildDataChange);
    }

    protected override void ResetView()
    {
        base.ResetView();
        if (null != _gridScroll)
        {
            _gridScroll.Reset();
            _gridScroll.StopScrollMove();
        }

        if (_currentItem != null)
        {
            _currentItem.isSelected = false;
            _currentItem = null;
            _currentInfo = null;
        }
    }

    private void OnSelfGuildDataChange(object obj)
    {
        UpdateOnLineMemberView(true);
    }

    /// <summary>
    /// savePos is forwarded to the scroller; data events pass true, while showing the page or
    /// changing the sort passes false.
    /// </summary>
    private void UpdateOnLineMemberView(bool savePos)
    {
        if(_model.selfGuildData==null || _model.selfGuildData.members==null)
        {
            _gridScroll.Clear();
            return;
        }

        _dataList = _model.GetOnlineMembers();
        // InfoCompareList is offset by one so an unsorted state (-1) uses entry 0; for example,
        // clicking the third title (index 2) sorts with entry 3.
        _dataList.Sort((x, y) => {

            return GuildUtil.InfoCompareList[_currentSoftIndex + 1](x, y);
                });

        // The comparer gives one direction only, so a descending title state is produced by
        // reversing the sorted list.
        if(_currentSoftIndex!=-1 && _softTextList[_currentSoftIndex].state== SoftTextState.Decrease)
        {
            _dataList.Reverse();
        }

        _showItemDic.Clear();
        // Resizes the scroller to the new row count; it then fills rows through OnScrollChange,
        // which reads _dataList.
        _gridScroll.UpdateItemCount(_dataList.Count, savePos);
        _onLineNumTxt.text = _dataList.Count.ToString();
    }

    public void Reset()
    {
        if (_toggleList.Count > 0)
        {
            OnToggleClickHandler(_toggleList[0]);
        }
    }

    /// <summary>
    /// Every sub-view other than the chosen one gets OnHide, including ones that are already
    /// hidden.
    /// </summary>
    private void UpdateShowView(int index)
    {
        for (int i = 0; i < _viewList.Count; i++)
        {
            if (i == index)
            {
                _viewList[i].isActive = true;
                _viewList[i].OnShow();
            }
            else
            {
                _viewList[i].isActive = false;
                _viewList[i].OnHide();
            }
        }
    }

    private void OnGoBackClickHander()
    {
        ModelManager.Get<GuildModel>().GoToGuildScene(null);
    }

    private void OnTitleTextClickHandler(GameObject go)
    {
        // Uses the position in _titleTxtList, which lines up with _softTextList because InitText
        // adds to both in the same pass.
        int index = _titleTxtList.IndexOf(go);
        // Clicking a new column clears the old column's state; clicking the same column leaves it
        // so UpdateState can move it to the next state.
        if(_currentSoftIndex!=-1 && index != _currentSoftIndex)
        {
            _softTextList[_currentSoftIndex].ResetState();
        }

        _currentSoftIndex = index;
        Vector2 pos = _triangle.rectTransform.anchoredPosition;
        pos.x = GuildUtil.InfoTrianglePosXArr[_currentSoftIndex];
        _triangle.rectTransform.anchoredPosition = pos;
        _softTextList[_currentSoftIndex].UpdateState();
        UpdateOnLineMemberView(false);
    }

    private void OnToggleClickHandler(NormalToggleView toggle)
    {
        int index = _toggleList.IndexOf(toggle);
        // Clicking the tab that is already open, or an unknown toggle, does nothing.
        if (_currentIndex == index || index == -1)
        {
            return;
        }

        if (_currentIndex != -1)
        {
            _toggleList[_currentIndex].IsOn = false;
        }

        _currentIndex = index;
        _toggleList[_currentIndex].IsOn = true;
        UpdateShowView(index);
    }

    private void OnItemClickHandler(BaseGuildItem item)
    {
        // Every other member opens the action menu, even on a repeat click; clicking your own row
        // only selects it.
        GuildMemberData member = item.info as GuildMemberData;
        if ((item.info as GuildMemberData).player_id != RoleModel.PlayerId)
        {
            WndGuildBtnMenu.ShowMenuList(item.info, GuildUtil.GetMenuBtns(member), GuildUtil.BtnMenuPosX, 0);
        }

        // A repeat click on the selected member stops here so the highlight is not toggled off and
        // on.
        if (item.info == _currentInfo)
            return;

        item.isSelected = true;
        if (_currentItem != null)
        {
            _currentItem.isSelected = false;
        }
        _currentItem = item;
        _currentInfo = item.info;
    }

    public override void OnDispose()
    {
        base.OnDispose();
        if (_infoSubView != null)
        {
            _infoSubView.OnDispose();
            _infoSubView = null;
        }

        if (_upgradeView != null)
        {
            _upgradeView.OnDispose();
            _upgradeView = null;
        }
    }

    private void OnScrollChange(Transform trans, int index)
    {
        GuildMemberAllInfoItem info;
        if (!_showItemDic.ContainsKey(trans))
        {
            info = new GuildMemberAllInfoItem(trans.gameObject);
            _showItemDic.Add(trans, info);
        }

        GuildMemberData data = _dataList[index];
        GuildMemberAllInfoItem item = _showItemDic[trans];
        item.Index = index;
        // The permission config is looked up by the member's guild_place and gives the post name
        // for the row.
        ConfigGuildpermissionconfig config = ConfigManager.GetConfig<ConfigGuildpermissionconfig>(_dataList[index].guild_place);

        // The five strings follow the title order: name, level, career name, post name, weekly
        // guild activity.
        item.SetInfo(data, GuildUtil.Datas2StringList(data.name,data.level.ToString(), CareerUtil.GetCareerName(data.career,data.transfer_level),config.PostName,data.weekly_guild_act.ToString()));
        item.callBack = OnItemClickHandler;
        // Highlights are only touched when something is selected; a reused row showing the
        // selected member becomes _currentItem again.
        if (_currentInfo != null)
        {
            item.isSelected = false;
            if (_currentInfo == item.info)
            {
                item.isSelected = true;
                _currentItem = item;
            }
        }
    }

    private void InitGridScroller()
    {
        // Adds the scroller to contentScroll if it is not already there and hands it the hidden
        // row template and the grid it fills.
        _gridScroll = UGUITools.AddMissingComponent<GridScroller>(GetGameObject("contentScroll"));
        _gridScroll.MoveType = UIPageViewScrollType.Vertical;
        _gridScroll._itemPrefab = _itemGo;
        _gridScroll._grid = _gridGo.GetComponent<RectTransform>();
        _gridScroll.Init(OnScrollChange);
    }
}
