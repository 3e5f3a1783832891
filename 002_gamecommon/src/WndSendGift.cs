/*
 * Gift-sending window with three tabs. Each tab pairs a toggle, a panel object and a
 * BaseSendGiftPanel subtype at the same index. A tab's panel instance is created on its first
 * visit and reused afterwards, with the selected friend info pushed into it. Show records the
 * target friend, an optional item and a starting tab. OnShow picks the tab from the item or from
 * that index, reselects the friend, and shows the third tab only for married players with enough
 * intimacy. Lua can block a tab change or follow it up through _uiTab.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using game_common;
using game_common.net_msg;

/// <summary>
/// 赠送礼品
/// </summary>
public class WndSendGift : WndBase
{
    private Button _closeBtn;
    private List<GameObject> _tabWndListGo = new List<GameObject>();
    private List<Toggle> _tabBtnList = new List<Toggle>();
    private Toggle _curTabBtn;
    private int _curPageIndex;

    /// <summary>
    /// Panels created so far, keyed by tab index; a missing key means that tab has not been opened
    /// yet.
    /// </summary>
    private Dictionary<int, BaseSendGiftPanel> _pageDic = new Dictionary<int, BaseSendGiftPanel>();
    /// <summary>
    /// The order sets the index mapping: 0 items, 1 gifts, 2 lover.
    /// </summary>
    private List<Type> _classList = new List<Type>();

    private FriendListPanel _friendlistPanel;

    private int _selectedFriendId;

    private ItemInfo _itemInfo;
    private int _openIndex;

    public override void Init()
    {
        base.Init();
        
    }

    protected override void InitUI()
    {
        base.InitUI();

        _closeBtn = GetComponent<Button>("CommonCloseBtn");
        _closeBtn.onClick.AddListener(OnCloseBtnClickHandler);

        _classList.Clear();
        _classList.Add(typeof(SendItemPanel));
        _classList.Add(typeof(SendGiftPanel));
        _classList.Add(typeof(SendLoverPanel));

        _tabBtnList.Clear();
        string[] btnPathList = new string[]{"groupBtn/sendItemBtn","groupBtn/sendGiftBtn","groupBtn/sendLoverBtn"};
        for (int i = 0; i < btnPathList.Length; i++)
        {
            // A copy of the loop counter for the closure. Capturing i directly would leave every
            // tab handler seeing 3 after the loop, indexing past the end of the lists.
            int index = i;
            Toggle btn = GetComponent<Toggle>(btnPathList[i]);
           
            UIEventListener.Get(btn.gameObject).onClick = (GameObject g) => {
                HandleTabChange(index);
            };
            _tabBtnList.Add(btn);
            _uiTab.AddTab(btn);
        }
        _curTabBtn = _tabBtnList[0];

        _tabWndListGo.Clear();
        GameObject wndGo = GetGameObject("right/SendItemPanel");
        _tabWndListGo.Add(wndGo);
        // Only the first panel stays active at start; the others stay hidden until SetIndex opens
        // them.
        GameObject wnd1Go = GetGameObject("right/sendGiftPanel"); wnd1Go.SetActive(false);
        _tabWndListGo.Add(wnd1Go);
        GameObject wnd2Go = GetGameObject("right/SendLoverPanel"); wnd2Go.SetActive(false);
        _tabWndListGo.Add(wnd2Go);

        _pageDic.Clear();
        _curPageIndex = 0;
        // Creates page 0 right away so the Info assignment below finds it.
        SetIndex(_curPageIndex);


        _friendlistPanel = new FriendListPanel(GetGameObject(("left")));

        _friendlistPanel.SetSelectFriend(_selectedFriendId);
        _pageDic[_curPageIndex].Info = ModelManager.Get<FriendModel>().sendInfo.curSelectFriendInfo;
    }

    protected override void OnShow()
    {
        base.OnShow();
        if (_itemInfo != null)
        {
            int page = 0;
            var template = _itemInfo.template;
            if(template != null)
            {
                // A presentable item keeps page 0. An item that sendInfo reports as a gift item
                // moves to page 1, and that second check takes precedence.
                if (template.CanPresent && template.Type!=7 && !_itemInfo.isBind)
                {
                    page = 0;
                }
                if(ModelManager.Get<FriendModel>().sendInfo.IsGiftItem(_itemInfo.templateId) == true)
                {
                    page = 1;
                }
                HandleTabChange(page);
            }
        }
        else
        {
            // -1 is Show's default and maps to tab 0.
            if (_openIndex == -1)
                _openIndex = 0;
            HandleTabChange(_openIndex);
            
        }
        
        _friendlistPanel.SetSelectFriend(_selectedFriendId);

        bool ret = ModelManager.Get<MarryModel>().HasMarryed();
        bool ret1 = ModelManager.Get<MarryModel>().IsQinMiDuEnough();
        // The lover tab is visible only when HasMarryed and IsQinMiDuEnough both return true.
        _tabBtnList[2].gameObject.SetActive(ret && ret1);
        
    }

    public void Show(int playerID,ItemInfo itmeInfo = null,int opendIndex = -1)
    {
        _selectedFriendId = playerID;
        _itemInfo = itmeInfo;
        _openIndex = opendIndex;
        if (IsVisible == false)
        {
            IsVisible = true;
        }
    }

    /// <summary>
    /// A Lua result of 1 cancels the change. A result of 2 lets the change go ahead and then calls
    /// HandleTabChangeed. Other values just change tabs. The old toggle is switched off before the
    /// new one is switched on, and the friend list is limited to lovers (showType 1) only on tab 2.
    /// </summary>
    private void HandleTabChange(int index)
    {
        
        
        // 如果关闭此tab页，则退出
        int retFalg= _uiTab.CheckLuaFunc("HandleTabChange",index.ToString());
        if(retFalg==1)
        {
            return;
        }

        _curTabBtn.isOn = false;

        _curTabBtn = _tabBtnList[index];
        _curTabBtn.isOn = true;

        _friendlistPanel.showType = 0;
        if (index == 2) // 如果是情侣Tab则只能选择情侣
            _friendlistPanel.showType = 1;

        // The previous page is deactivated before _curPageIndex moves, so SetIndex then works on
        // the new index.
        if (_pageDic.ContainsKey(_curPageIndex))
            _pageDic[_curPageIndex].Active = false;
        _curPageIndex = index;
        SetIndex(index);

        if(retFalg==2)
        {
            retFalg=_uiTab.CheckLuaFunc("HandleTabChangeed",index.ToString());
        }

    }

    private void SetIndex(int index)
    {
        // On the first visit, this activates the panel object, creates the panel type by
        // reflection and initialises it with the item. Later visits refresh the panel with the
        // current item and reassign the selected friend info.
        if (_pageDic.ContainsKey(index) == false)
        {
            _tabWndListGo[index].SetActive(true);
            _pageDic.Add(index, Activator.CreateInstance(_classList[index]) as BaseSendGiftPanel);
            _pageDic[index].InitView(_tabWndListGo[index], _itemInfo);
        }
        else
        {
            _pageDic[index].UpdateView(_itemInfo);
            _pageDic[_curPageIndex].Info = ModelManager.Get<FriendModel>().sendInfo.curSelectFriendInfo;
        }
    }

    /// <summary>
    /// Sets friend info on the visible panel, which must already exist in _pageDic.
    /// </summary>
    public void UpdateRightView(FriendItemInfo info)
    {
        _pageDic[_curPageIndex].Info = info;
    }

    private void OnCloseBtnClickHandler()
    {
        IsVisible = false;
    }

    protected override void OnHide()
    {
        base.OnHide();
        // The item is cleared on hide, so a later Show without an item falls back to the open
        // index.
        _itemInfo = null;
        Dispose();
    }

    public override void Dispose()
    {
        base.Dispose();

        // Disposes every panel created so far.
        var enumerator = _pageDic.GetEnumerator();
        while (enumerator.MoveNext())
        {
            enumerator.Current.Value.Dispose();
        }
    }
}
