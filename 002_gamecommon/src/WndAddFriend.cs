/*
 * Add-friend window. On open it requests recommended players, then fills a list of
 * SearchFriendItemView rows from the model's recommendation list, or shows a single row from a
 * search reply. Rows are created from a template and reused by index, and extra rows are hidden
 * rather than destroyed. A successful add event marks the matching rows as added. Each search
 * starts a timer that shows a tip if no reply arrives, and hiding the window removes its event
 * listeners and that timer.
 */
using System;
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// 添加好友
/// </summary>
public class WndAddFriend : WndBase
{
    private List<SearchFriendItemView> _itemViewList = new List<SearchFriendItemView>();
    private Button _closeBtn;
    private Button _searchBtn;
    private Button _changeBtn;
    private ScrollRect _scrollRect;
    private InputField _nameOrIdInput;
    private GameObject _gridGo;
    private GameObject _itemTemplateGo;

    private GameObject _blankPanelGo;
    private bool _isSearchSuc = false;
    private int _timerIndex = 0;

    public override void Init()
    {
        base.Init();
    }
    protected override void InitUI()
    {
        base.InitUI();

        //推荐好友
        Model.RecommendedRequest();

        // The row list is emptied on each InitUI, so rows are built fresh from the template.
        _itemViewList.Clear();

        _closeBtn = this.GetComponent<Button>("CommonWnd/CommonCloseBtn");
        _closeBtn.onClick.AddListener(CloseBtnClickHandler);

        _searchBtn = this.GetComponent<Button>("searchBtn");
        _searchBtn.onClick.AddListener(SearchBtnClickHandler);

        _changeBtn = this.GetComponent<Button>("changeBtn");
        _changeBtn.onClick.AddListener(ChangeBtnClickHandler);
        UIButton.Get(_changeBtn.gameObject);

        _scrollRect = this.GetComponent<ScrollRect>("friendList");
        _nameOrIdInput = this.GetComponent<InputField>("textGroup/nameOrIdInput");

        _gridGo = this.GetGameObject("friendList/grid");
        _itemTemplateGo = this.GetGameObject("friendList/grid/itemTemplate");
        _blankPanelGo = GetGameObject("blankPanel");
        // The blank panel stays visible until a recommendation or search reply fills the list.
        _blankPanelGo.SetActive(true);
        
        InitEvent(); 
    }

    /// <summary>
    /// 事件监听
    /// </summary>
    private void InitEvent()
    {
        //好友信息
        EventManager.Regist(EventEnum.OnRecommendFriendInfoRecived, UpdateRecommendFriendList);
        //添加好友成功    
        EventManager.Regist(EventEnum.OnAddFriendSucess, OnAddFriendSuccess);

        EventManager.Regist(EventEnum.OnSearchPlayer, OnSearchPlayer);
    }

    /// <summary>
    /// 点击之后创建列表
    /// </summary>
    /// <param name="info"></param>
    private void CreateItemView(FriendStruct info)
    {
        GameObject go = UGUITools.AddChild(_gridGo, _itemTemplateGo);
        SearchFriendItemView itemView = new SearchFriendItemView(go, _scrollRect);
        itemView.Info = info;
        _itemViewList.Add(itemView);
    }

    private void UpdateRecommendFriendList(object data)
    {
        // _isSearchSuc is set by the search reply, not by the recommendation reply; the search
        // timer checks it.
        List<FriendStruct> list = Model.friendItemInfoList.RecommendFriendItemInfoList;
        // Row i shows recommendation i. Existing rows are reactivated and refilled, and a row is
        // created only when the list is longer than the rows built so far.
        for (int i = 0; i < list.Count; i++)
        {
            if (i >= _itemViewList.Count)
            {
                CreateItemView(list[i]);
            }
            else
            {
                _itemViewList[i].Active = true;
                _itemViewList[i].Info = list[i];
            }
        }

        // Rows beyond the new list length are hidden: with 6 rows and 4 recommendations, rows 4
        // and 5 are hidden.
        if(list.Count < _itemViewList.Count)
        {
            for (int i = list.Count; i < _itemViewList.Count; i++)
            {
                _itemViewList[i].Active = false;
            }
        }

        // An empty recommendation list shows the blank panel.
        if (list.Count == 0)
        {
            _blankPanelGo.SetActive(true);
            return;
        }
        _blankPanelGo.SetActive(false);
    }

    private void OnAddFriendSuccess(object data)
    {
        // The event data is the list of players just added. Each row whose player id matches
        // switches to the added marker.
        List<FriendStruct> list = data as List<FriendStruct>;
        for (int i = 0; i < list.Count; i++)
        {
            SearchFriendItemView itemView = FindItemView((int)list[i].playerid);
            if (itemView != null)
            {
                itemView.SetAddedFriend(true);
            }
        }
    }

    /// <summary>
    /// 搜索玩家
    /// </summary>
    /// <param name="data"></param>
    private void OnSearchPlayer(object data)
    {
        // Replies that arrive while the window is hidden are ignored.
        if (IsVisible)
        {
            _blankPanelGo.SetActive(false);
            // Marks the pending search as answered, so the timer started by SearchBtnClickHandler
            // shows no tip.
            _isSearchSuc = true;

            MsgFriendTempData tempData = data as MsgFriendTempData;

            FriendStruct info = new FriendStruct();
            info.playerid = tempData.data.player_id;
            info.career = (byte)tempData.data.career;
            info.lvl = (ushort)tempData.data.level;
            info.modelid = tempData.data.model_id;
            info.head_id = tempData.data.model_id;
            info.name = tempData.data.player_name;
            info.sex = (byte)tempData.data.sex;
            info.vip_lv = tempData.data.vip_lv;

            // A search result replaces the list: row 0 is reused for it and every other row is
            // hidden. When no rows exist yet, one is created.
            if (_itemViewList != null && _itemViewList.Count > 0)
            {
                _itemViewList[0].Active = true;
                _itemViewList[0].SetAddedFriend(false);
                _itemViewList[0].Info = info;

                for (int i = 1; i < _itemViewList.Count; i++)
                {
                    _itemViewList[i].Active = false;
                }
            }
            else
            {
                CreateItemView(info);
            }
        }
    }

    private SearchFriendItemView FindItemView(int playerID)
    {
        for (int i = 0; i < _itemViewList.Count; i++)
        {
            // Compares ids cast to int and returns the first match, or null if none matches.
            if ((int)_itemViewList[i].Info.playerid == playerID)
            {
                return _itemViewList[i];
            }
        }

        return null;
    }


    private FriendModel Model
    {
        get
        {
            return ModelManager.Get<FriendModel>();
        }
    }

    protected override void OnShow()
    {
        base.OnShow();
    }

    private void CloseBtnClickHandler()
    {
        IsVisible = false;
    }

    /// <summary>
    /// 搜索按钮
    /// </summary>
    private void SearchBtnClickHandler()
    {
        string id = _nameOrIdInput.text;
        // Spaces are removed only for the empty check. The request below sends the text as typed.
        id = id.Replace(" ", "");
        if (id == "")
        {
            UIManager.Instance.ShowWnd<QuickTips>()
                .ShowMessage(LanguageManager.GetWord(1000882));
            return;
        }
        Model.SearchPlayerRequest(_nameOrIdInput.text);
        // Reset after sending. Any previous check timer is dropped, so only the newest search is
        // checked.
        _isSearchSuc = false;
        TimerManager.UnRegist(_timerIndex);
        // One-shot check 3 seconds after a search: a tip is shown only if no search reply
        // set _isSearchSuc in that time and the window is still open.
        _timerIndex = TimerManager.Regist(3f, (index) =>
        {
            if (!_isSearchSuc && IsVisible && CachedGo != null)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(8005));
                TimerManager.UnRegist(index);
            }
        }, 1);
    }

    private void ChangeBtnClickHandler()
    {
        Model.RecommendedRequest();
    }


    protected override void OnHide()
    {
        base.OnHide();
        Dispose();
        _isSearchSuc = false;
        // Stops a pending search check so no tip appears after the window closes.
        TimerManager.UnRegist(_timerIndex);
    }

    public override void Dispose()
    {
        base.Dispose();
        EventManager.UnRegist(EventEnum.OnRecommendFriendInfoRecived, UpdateRecommendFriendList);
        EventManager.UnRegist(EventEnum.OnAddFriendSucess, OnAddFriendSuccess);

        EventManager.UnRegist(EventEnum.OnSearchPlayer, OnSearchPlayer);
    }
}
