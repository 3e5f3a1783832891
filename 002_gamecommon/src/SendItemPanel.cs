/*
 * Lets the player pick up to five kinds of bag items and send them together to the friend in Info.
 * InitView lists, as a cell each, the items that are presentable, unbound and not of Type 7.
 * Clicks move units into pending cells keyed by template and slot, and stacks of two or more go
 * through a quantity dialog. The send button checks the daily limit and the pending total, then
 * asks the model whether the target is a friend; Send builds one FriendGiftStruct per pending
 * cell. Setting Info redraws the daily progress, and OnUpdateFriend events re-read Info from the
 * model.
 */
using game_common.net_msg;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SendItemPanel : BaseSendGiftPanel
{
    /// <summary>
    /// Holds one template id per selection step, so an item picked several times appears several
    /// times.
    /// </summary>
    private List<int> _selectedItemtemplateIdList = new List<int>();
    private List<FriendCell> _cellList = new List<FriendCell>();
    /// <summary>
    /// Pending cells, at most _onceMaxCount of them. Their counts are what Send transmits.
    /// </summary>
    private List<SendItemCell> _sendItemCellList = new List<SendItemCell>();

    private ScrollRect _scrollRect;
    private GameObject _canSendItemGridGo;
    private GridLayoutGroup _canSendItemgrid;
    private GameObject _canSendItemTemplate;
    private GameObject _selectedGridGo;
    private GameObject _selectedItemplate;
    private Button _sendBtn;
    private Text _todayItemText;
    private Image _sendTimesImg;
    /// <summary>
    /// Daily limit, compared both with the friend's sendgifttimes and with the summed pending
    /// units.
    /// </summary>
    private int _todaySendMaxCount = 5000;
    /// <summary>
    /// Maximum number of distinct pending cells, not of units.
    /// </summary>
    private int _onceMaxCount = 5;
    private float _orignalImgWidth;
    private int _selectItemCount;

    public override void InitView(GameObject go, ItemInfo itemInfo = null)
    {
        base.InitView(go, itemInfo);
        _scrollRect = UGUITools.GetComponent<ScrollRect>(_go, "canSendItems");
        _canSendItemGridGo = UGUITools.Find(_go, "canSendItems/grid");
        _canSendItemgrid = UGUITools.GetComponent<GridLayoutGroup>(_go, "canSendItems/grid");
        _canSendItemTemplate = UGUITools.Find(_go, "canSendItems/grid/CommonItemCell");
        _selectedGridGo = UGUITools.Find(_go, "selectedItem");
        _selectedItemplate = UGUITools.Find(_go, "selectedItem/CommonItemCell");

        _sendBtn = UGUITools.GetComponent<Button>(_go, "sendBtn");
        _sendBtn.onClick.AddListener(SendBtnClickHandler);

        _todayItemText = UGUITools.GetComponent<Text>(_go, "sendCountText");
        _todayItemText.text = "0/" + _todaySendMaxCount;

        _sendTimesImg = UGUITools.GetComponent<Image>(_go, "progressImg");
        // The full width is read before the bar is set to zero width, because InfoUpdateView
        // scales from it.
        _orignalImgWidth = _sendTimesImg.rectTransform.rect.width;
        UIUtil.SetWidth(_sendTimesImg.rectTransform, 0);

        // The progress text and bar are hidden, though InfoUpdateView still keeps their values
        // current.
        Util.SetActiveExt(_todayItemText.gameObject, false);
        Util.SetActiveExt(_sendTimesImg.gameObject, false);
        Util.SetActiveExt(UGUITools.Find(_go, "todayItemText"), false);
        Util.SetActiveExt(UGUITools.Find(_go, "bg/progressBg"), false);

        InitSendItemCells();
        // Info may be set before InitView, while _sendTimesImg is still null and the setter draws
        // nothing, so the progress is drawn here.
        if (Info != null)
        {
            InfoUpdateView();
        }
        InitEvent();

        if (_selectedItemInfo != null)
        {
            // Preselection matches slot as well as template, so the exact stack the panel was
            // opened for is clicked.
            FriendCell cell = FindCanSendCell(_selectedItemInfo.templateId,_selectedItemInfo.slot);
            if (cell != null)
            {
                ItemCellClickHandler(cell);
            }
        }
    }

    private void InitEvent()
    {
        EventManager.Regist(EventEnum.OnCheckIsFriend, OnCheckIsFriend);
        EventManager.Regist(EventEnum.OnSendItemResponse, OnSendItemResponse);
        EventManager.Regist(EventEnum.OnUpdateFriend, OnUpdateInfo);
    }

    private void RemoveEvent()
    {
        EventManager.UnRegist(EventEnum.OnCheckIsFriend, OnCheckIsFriend);
        EventManager.UnRegist(EventEnum.OnSendItemResponse, OnSendItemResponse);
        EventManager.UnRegist(EventEnum.OnUpdateFriend, OnUpdateInfo);
    }

    private void InitSendItemCells()
    {   
        List<ItemInfo> allItems = ModelManager.Get<BagModel>().Pack.AllItems;
        List<ItemInfo> canSendItem = new List<ItemInfo>();
        for (int i = 0; i < allItems.Count; i++)
        {
            if (allItems[i].template.CanPresent && allItems[i].template.Type != 7 && allItems[i].isBind == false)
            {
                canSendItem.Add(allItems[i]);
            }
        }
        for (int i = 0; i < canSendItem.Count; i++)
        {
            GameObject go = UGUITools.AddChild(_canSendItemGridGo, _canSendItemTemplate);
            FriendCell cell = new FriendCell();
			cell.go = go;
            cell._onClick = ItemCellClickHandler;
            cell.itemInfo = canSendItem[i];
            cell.count = canSendItem[i].count;
            _cellList.Add(cell);
        }
        float height = 0f;
        // Rows are the item count divided by 5, rounded up. For example, 12 items give 3 rows and
        // a height of padding.top plus 3 cell heights plus 2 spacings. With no items, rows is 0
        // and the spacing term subtracts one spacing.
        int i2 =  Mathf.CeilToInt((float)canSendItem.Count / 5);
        height = _canSendItemgrid.padding.top + _canSendItemgrid.cellSize.y * i2 + _canSendItemgrid.spacing.y * (i2 - 1);
        UIUtil.SetHeight(_canSendItemgrid.GetComponent<RectTransform>(), height);
    }

    /// <summary>
    /// Any quantity from the dialog is added to an existing pending cell of the same template and
    /// slot, or to a new one while fewer than five kinds are pending.
    /// </summary>
    private void SelectNum(FriendCell itemCell)
    {
        int ownCount = (int)itemCell.count;
        // The dialog offers the whole stack as maximum and default. Its callback runs later, so
        // the pending list is searched again at that moment.
        UIManager.Instance.GetWndIntance<WndSelectNum>().Show("赠送道具数量", ownCount, ownCount, count =>
        {
            bool hasThisItme = false;
            SendItemCell cell = null;
            for (int i = 0; i < _sendItemCellList.Count; i++)
            {
                if (_sendItemCellList[i].itemInfo.templateId == itemCell.itemInfo.templateId && _sendItemCellList[i].itemInfo.slot == itemCell.itemInfo.slot)
                {
                    hasThisItme = true;
                    cell = _sendItemCellList[i];
                    break;
                }
            }
            if (hasThisItme == false)
            {
                // A new kind beyond five is refused, and nothing is deducted from the source cell.
                if (_sendItemCellList.Count < _onceMaxCount)
                {
                    GameObject go = UGUITools.AddChild(_selectedGridGo, _selectedItemplate);
                    SendItemCell selectedCell = new SendItemCell();
                    selectedCell.OnCellClick = OnSendedCellReduceClickHandler;
                    selectedCell.go = go;
                    selectedCell.itemInfo = itemCell.itemInfo;
                    selectedCell.count = count;
                    _sendItemCellList.Add(selectedCell);
                }
                else
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000930));//一次最多只能赠送5个哦~
                    return;
                }
            }
            else
            {
                cell.count = cell.count + count;
            }
            // Both the existing-cell path and the new-cell path end here, recording the template
            // and deducting the chosen units from the source cell.
            _selectedItemtemplateIdList.Add(itemCell.itemInfo.templateId);
            itemCell.count -= count;
        });
    }

    private void ItemCellClickHandler(CellBase cell)
    {
        FriendCell itemCell = cell as FriendCell;
        // A cell with nothing left ignores the click.
        if (itemCell.count == 0)
        {
            return;
        }
        if (Info != null)
        {
            // Counts pending kinds, not units, against the daily limit. With sendgifttimes 4998
            // and two pending cells, 4998 + 2 reaches 5000 and the click is refused.
            if ((Info.friendStruct.sendgifttimes + _sendItemCellList.Count) >= _todaySendMaxCount)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000929));//今天已经不能再赠送物品了哦~
                return;
            }
        }
        bool hasThisItme = false;
        SendItemCell cell1 = null;
        for (int i = 0; i < _sendItemCellList.Count; i++)
        {
            if (_sendItemCellList[i].itemInfo.templateId == itemCell.itemInfo.templateId && _sendItemCellList[i].itemInfo.slot == itemCell.itemInfo.slot)
            {
                hasThisItme = true;
                cell1 = _sendItemCellList[i];
                break;
            }
        }
        if (hasThisItme == false)
        {
            if (_sendItemCellList.Count < _onceMaxCount)
            {
                // Stacks of two or more go through the quantity dialog, which does its own adding;
                // only a single unit is added directly here.
                if (itemCell.count >= 2)
                {
                    SelectNum(itemCell);
                    return;
                }
                GameObject go = UGUITools.AddChild(_selectedGridGo, _selectedItemplate);
                SendItemCell selectedCell = new SendItemCell();
                selectedCell.OnCellClick = OnSendedCellReduceClickHandler;
                selectedCell.go = go;
                selectedCell.itemInfo = itemCell.itemInfo;
                selectedCell.count = 1;
                _sendItemCellList.Add(selectedCell);
            }
            else
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000930));//一次最多只能赠送5个哦~
                return;
            }
        }
        else
        {
            // The same rule applies to a kind that is already pending.
            if (itemCell.count >= 2)
            {
                SelectNum(itemCell);
                return;
            }
            cell1.count = cell1.count + 1;
        }
        // Reached only by single-unit clicks; the dialog path returns earlier.
        _selectedItemtemplateIdList.Add(itemCell.itemInfo.templateId);
        itemCell.count -= 1;
    }

    private SendItemCell FindSendCell(int templateId)
    {
        for (int i = 0; i < _sendItemCellList.Count; i++)
        {
            if (_sendItemCellList[i].templateId == templateId)
            {
                return _sendItemCellList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Matches slot as well as template because one template can sit in several bag slots, each
    /// shown as its own cell.
    /// </summary>
    private FriendCell FindCanSendCell(int templateId,int slot)
    {
        for (int i = 0; i < _cellList.Count; i++)
        {
            if (_cellList[i].templateId == templateId && _cellList[i].itemInfo.slot == slot)
            {
                return _cellList[i];
            }
        }
        return null;
    }

    private void OnSendedCellReduceClickHandler(SendItemCell cell)
    {
        // Called by SendItemCell before it decrements its own count, so 1 means the last unit: the
        // cell leaves the pending list and is destroyed. In either case one unit returns to the
        // source cell, found through the cell's slot.
        if (cell.count == 1)
        {
            _selectedItemtemplateIdList.Remove(cell.templateId);
            _sendItemCellList.Remove(cell);
            GameObject.Destroy(cell.go);
        }
        FindCanSendCell(cell.templateId,cell.itemInfo.slot).count += 1;
        _selectItemCount--;
    }

    /// <summary>
    /// Assigning Info redraws the daily progress through InfoUpdateView.
    /// </summary>
    public override FriendItemInfo Info
    {
        get {return base.Info;}
        set  
        {
            base.Info = value;
            InfoUpdateView();
        }
    }

    private void InfoUpdateView()
    {
        if (Info != null)
        {
            // The float cast avoids integer division: 2500 sends give 0.5 and half the original
            // bar width.
            float progres = Info.friendStruct.sendgifttimes / (float)_todaySendMaxCount;
            if (_sendTimesImg != null)
            {
                _todayItemText.text = Info.friendStruct.sendgifttimes.ToString() + "/" + _todaySendMaxCount;
                _sendTimesImg.rectTransform.sizeDelta = new Vector2(_orignalImgWidth * progres, _sendTimesImg.rectTransform.rect.height);
            }
        }
    }

    public override void UpdateView(ItemInfo itmeInfo)
    {
        base.UpdateView(itmeInfo);
    }

    /// <summary>
    /// Checks, each stopping with a tip: a friend is chosen, something is pending, today's sends
    /// are below the limit, and the summed pending units do not exceed it. Passing them only
    /// requests a friendship check; sending continues in OnCheckIsFriend.
    /// </summary>
    private void SendBtnClickHandler()
    {
        if (Info == null)//发送好友id为空
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000923));//未选择好友
            return;
        }
        if (_sendItemCellList.Count == 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000931));//没有物品
            return;
        }
        if (Info.friendStruct.sendgifttimes >= _todaySendMaxCount)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000929));//今天已经不能再赠送物品了哦~
            return;
        }
        if (_sendItemCellList != null)
        {
            int count = 0;
            for (int i = 0; i < _sendItemCellList.Count; i++)
            {
                // For example, pending counts of 3000 and 2500 sum to 5500, which is above 5000,
                // so the send is refused.
                count += (int)_sendItemCellList[i].count;
            }
            if (count > _todaySendMaxCount)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000932));//今日还可赠送
                return;
            }
        }

        Model.OnMsgCheckIsFriendRequest((int)Info.friendStruct.playerid);//检测是否好友
    }

    private void OnUpdateInfo(object data)
    {
        // Re-reads the friend's entry by player id and assigns it through the Info setter, which
        // redraws the progress. A friend no longer in the list keeps the old Info.
        if (Info != null && Model.friendItemInfoList.FriendsItemInfoList.ContainsKey(Info.friendStruct.playerid))
        {
            Info = Model.friendItemInfoList.FriendsItemInfoList[Info.friendStruct.playerid];
        }
    }

    private void OnSendItemResponse(object data)
    {
        int result = (int)data;
        if (result == 1)
        {
            // On success each pending cell is destroyed and its template id is removed once from
            // the id list; source cells keep their reduced counts. A failure keeps everything
            // pending.
            for (int i = 0; i < _sendItemCellList.Count; i++)
            {
                SendItemCell cell = _sendItemCellList[i];
                _selectedItemtemplateIdList.Remove(cell.templateId);
                GameObject.Destroy(cell.go);
            }
            _sendItemCellList.Clear();
            QuickTips.ShowMsg(LanguageManager.GetWord(1000924));//发送成功
        }
        else
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000925));//发送出现问题
        }
    }

    private void OnCheckIsFriend(object data)
    {
        // SendGiftPanel listens for the same event, so an inactive panel ignores it.
        if (!Active) return;
        int isFriend = (int)data;
        if (isFriend == 0)//不是好友
        {
            // Not a friend: the first button opens a chat with the target and hides WndSendGift,
            // and the second sends anyway.
            UIManager.Instance.GetWndIntance<WndAlert>().Show(
                content: LanguageManager.GetWord(1000926),//对方还不是你的好友哦，先去加好友吧
                btn1Name: LanguageManager.GetWord(1000927),//加好友
                btn2Name: LanguageManager.GetWord(1000928),//赠送
                btn1Callback: Btn1Callback,
                btn2Callback: Btn2Callback);
        }
        else//是好友，直接赠送
        {
            if (!Active) return;
            Send();
        }
    }

    void Btn1Callback()
    {
        UIManager.Instance.GetWndIntance<WndFriendNew>().TalkWithOther(Info);
        UIManager.Instance.HideWnd<WndSendGift>();
    }

    void Btn2Callback(object obj)
    {
        Send();
    }

    void Send()
    {
        // Each pending cell becomes one entry whose index is the item's bag slot, so two stacks of
        // one template are sent separately.
        List<FriendGiftStruct> itemList = new List<FriendGiftStruct>();
        for (int i = 0; i < _sendItemCellList.Count; i++)
        {
            FriendGiftStruct gift = new FriendGiftStruct();
            gift.itemid = _sendItemCellList[i].templateId;
            gift.num = (int)_sendItemCellList[i].count;
            gift.index = _sendItemCellList[i].itemInfo.slot;
            itemList.Add(gift);
        }

        Model.SendItemRequest((int)Info.friendStruct.playerid, itemList);
    }

    public override void Dispose()
    {
        // Undoes InitEvent's three registrations.
        RemoveEvent();
    }
}
