/*
 * Lets the player pick one gift item, write a message of up to 45 characters and send it to the
 * friend in Info. InitView builds one cell per configured gift, using the bag's count. Clicks on
 * those cells move units into the single pending sendCell, and when the kind changes the old
 * kind's units go back to their cell. The send button validates, then asks the model whether the
 * target is a friend. OnCheckIsFriend then either sends at once or shows an alert, and
 * OnSendGiftResponse clears the pending gift on success. Handlers registered in InitView are
 * removed in Dispose.
 */
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;

public class SendGiftPanel : BaseSendGiftPanel
{
    private List<int> _selectedItemtemplateIdList = new List<int>();
    private List<FriendCell> _giftCellList = new List<FriendCell>();
    private List<SendItemCell> _sendItemCellList = new List<SendItemCell>();

    private GameObject _giftGridGo;
    private GameObject _selectedGridGo;
    private GameObject _sendItemCellGo;
    private GameObject _selectedItemCellGo;
    private InputField _input;
    private Button _sendBtn;
    private Text _canInputText;
    /// <summary>
    /// Highlighted gift cell. The highlight moves on every click, even onto a cell with nothing
    /// left to give.
    /// </summary>
    private FriendCell _curSelectedCell;
    /// <summary>
    /// The only pending gift, or null when nothing is selected, so one kind is sent at a time.
    /// </summary>
    private SendItemCell sendCell;

    public override void InitView(GameObject go, ItemInfo itemInfo = null)
    {
        base.InitView(go, itemInfo);

        _giftGridGo = UGUITools.Find(_go, "giftGrid");
        _selectedGridGo = UGUITools.Find(_go, "selectedItem");

        _input = UGUITools.GetComponent<InputField>(_go, "sendInputField");
        _input.onValueChange.AddListener(InputOnValueChange);

        _sendBtn = UGUITools.GetComponent<Button>(_go, "sendBtn");
        _sendBtn.onClick.AddListener(SendBtnClickHandler);

        _sendItemCellGo = UGUITools.Find(_go, "giftGrid/CommonItemCell");
        _selectedItemCellGo = UGUITools.Find(_go, "selectedItem/CommonItemCell");

        _canInputText = UGUITools.GetComponent<Text>(_go, "canInputText");

        // Cells are built before the preselection below, because FindCanSendCell searches
        // _giftCellList.
        InitSendItemCells();
        InitEvent();

        // When the panel opens for a given item, that item is clicked once as if by the player. An
        // item that is not in the gift config leaves nothing selected.
        if (_selectedItemInfo != null)
        {
            FriendCell cell = FindCanSendCell(_selectedItemInfo.templateId);
            if (cell != null)
            {
                ItemCellClickHandler(cell);
            }
        }
    }

    private void InitEvent()
    {
        EventManager.Regist(EventEnum.OnCheckIsFriend, OnCheckIsFriend);
        EventManager.Regist(EventEnum.OnSendGiftResponse, OnSendGiftResponse);
    }

    private void RemoveEvent()
    {
        EventManager.UnRegist(EventEnum.OnCheckIsFriend, OnCheckIsFriend);
        EventManager.UnRegist(EventEnum.OnSendGiftResponse, OnSendGiftResponse);
    }

    private void InputOnValueChange(string str)
    {
        // Changes made while the field is not focused, such as text set from code, leave the
        // counter as it is.
        if (_canInputText == null || _input == null || !_input.isFocused)
        {
            return;
        }
        int inputSize = str.Length;
        // Over 45 characters only shows a tip and keeps the old counter; the text is not cut. For
        // 40 characters the counter shows 5 remaining.
        if (inputSize > 45)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000916));//没有那么多哦~
            return;
        }
        int canInputSize = 45 - inputSize;
        _canInputText.text = LanguageManager.GetWord(1000917)+canInputSize+LanguageManager.GetWord(1000918);//最多可写45个汉字或字符，您还可以输入
    }
    
    private void InitSendItemCells()
    {
        List<ConfigItemconsume> giftConfigList = ModelManager.Get<FriendModel>().sendInfo.GiftItemList;
        for (int i = 0; i < giftConfigList.Count; i++)
        {
            GameObject go = UGUITools.AddChild(_giftGridGo, _sendItemCellGo);
            FriendCell cell = new FriendCell();
			cell.go = go;
            cell._onClick = ItemCellClickHandler;
            // Gifts the player does not own still get a cell with count 0, so clicking them only
            // moves the highlight.
            ItemInfo info = ModelManager.Get<BagModel>().Pack.GetItemByItemID((uint)giftConfigList[i].ID);
            if (info == null)//没有该物品
            {
                cell.templateId = giftConfigList[i].ID;
                cell.count = 0;
            }
            else
            {
                cell.templateId = giftConfigList[i].ID;
                cell.itemInfo = info;
                // The second argument is true when the gift config's IsGift is above zero.
                cell.count = ModelManager.Get<BagModel>().Pack.NumOf(giftConfigList[i].ID, giftConfigList[i].cfgPresent.IsGift > 0);
            }
            _giftCellList.Add(cell);
        }
    }

    private void ItemCellClickHandler(CellBase cell)
    {
        FriendCell itemCell = cell as FriendCell;
        if (_curSelectedCell != null)
        {
            _curSelectedCell.Selected(false);
        }
        _curSelectedCell = itemCell;
        _curSelectedCell.Selected(true);

        var giftConfig = ConfigManager.GetConfig<ConfigGiftpresent>(itemCell.templateId);

        // The highlight is moved first, so a cell with count 0 is selected but adds nothing.
        if (itemCell.count == 0)
        {
            return;
        }

        // Moves count units from the clicked cell into sendCell and deducts them from the clicked
        // cell, unless the group limit refuses them.
        System.Action<int> action1 = count =>
        {
            if (sendCell == null)
            {
                GameObject go = UGUITools.AddChild(_selectedGridGo, _selectedItemCellGo);
                sendCell = new SendItemCell();
                sendCell.OnCellClick = OnSendedCellReduceClickHandler;
                sendCell.go = go;
                // Setting itemInfo also copies templateId and count from the item, so both must be
                // assigned after it.
                sendCell.itemInfo = itemCell.itemInfo;
                sendCell.templateId = itemCell.templateId;
                sendCell.count = count;
            }
            else
            {
                if (sendCell.templateId == itemCell.templateId)
                {
                    // The group limit checks the pending count before adding. With SendGiftCount
                    // 10, a pending 10 is refused, while a pending 9 accepts one more.
                    if (sendCell != null && giftConfig != null && sendCell.count >= giftConfig.SendGiftCount)
                    {
                        QuickTips.ShowMsg(LanguageManager.GetWord(1000919) + giftConfig.SendGiftCount + LanguageManager.GetWord(1000920));//赠送礼物需要整组哦，一组赠送礼物需要x份
                        return;
                    }
                    sendCell.AddCount(count);
                }
                else
                {
                    // Switching to another kind gives the pending units back to the cell they came
                    // from, when that cell is found, before sendCell is reused.
                    if (FindCanSendCell(sendCell.itemInfo.template.ID) != null)
                    {
                        FindCanSendCell(sendCell.itemInfo.template.ID).count += sendCell.count;
                    }
                    sendCell.itemInfo = itemCell.itemInfo;
                    sendCell.templateId = sendCell.itemInfo.template.ID;
                    sendCell.count = count;
                }
            }
            itemCell.count -= count;
        };

        // Template 1027 asks for a quantity, offering the whole owned count as both maximum and
        // default. Every other gift adds one unit per click.
        if (itemCell.templateId == 1027)
        {
            int ownCount = (int)itemCell.count;
            UIManager.Instance.GetWndIntance<WndSelectNum>().Show("赠送道具数量", ownCount, ownCount, count =>
            {
                action1(count);
            });

            return;
        }
        action1(1);
    }

    private void OnSendedCellReduceClickHandler(SendItemCell cell)
    {
        // Runs from SendItemCell before it decrements its own count, so a count of 1 here is the
        // last unit. In that case the cell is destroyed and nothing is pending.
        FindCanSendCell(cell.templateId).count += 1;
        if (cell.count == 1)
        {
            GameObject.Destroy(cell.go);
            sendCell = null;
        }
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

    private FriendCell FindCanSendCell(int templateId)
    {
        for (int i = 0; i < _giftCellList.Count; i++)
        {
            if (_giftCellList[i].templateId == templateId)
            {
                return _giftCellList[i];
            }
        }
        return null;
    }

    public override void UpdateView(ItemInfo itmeInfo)
    {
        base.UpdateView(itmeInfo);
    }

    /// <summary>
    /// Runs three checks, each stopping with a tip: a pending gift, the message length and a target
    /// friend. Passing them only requests a friendship check; sending itself happens in
    /// OnCheckIsFriend.
    /// </summary>
    void SendBtnClickHandler()
    {
        //1.判断是否有礼物
        if (sendCell == null || sendCell.templateId == 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000921));//请选择你要赠送的礼物
            return;
        }
        //2.判断输入框内容
        if (_input == null)
        {
            return;
        }
        int inputSize = this._input.text.Length;
        // Messages of 45 characters or more are refused.
        if (inputSize >= 45)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000922));//最多45个字
            return;
        }
        //3.判断好友id
        if (Info == null)
        {
            // With no friend passed in, the friend currently chosen in FriendModel is used.
            Info = ModelManager.Get<FriendModel>().sendInfo.curSelectFriendInfo;
        }
        if (Info == null)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000923));//好友不存在
            return;
        }

        //检测是否是好友
        Model.OnMsgCheckIsFriendRequest((int)Info.friendStruct.playerid);
    }

    private void OnSendGiftResponse(object data)
    {
        int result = (int)data;
        // Result 1 is success: the pending cell and message are cleared, and the gift cell keeps
        // its reduced count. Any other result keeps the pending gift.
        if (result == 1)
        {
            if (sendCell != null)
                GameObject.Destroy(sendCell.go);
            sendCell = null;
            _input.text = "";
            QuickTips.ShowMsg(LanguageManager.GetWord(1000924));//发送成功
        }
        else
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000925));//发送出现问题
        }
    }

    private void OnCheckIsFriend(object data)
    {
        // SendItemPanel listens for the same event, so an inactive panel ignores it and only an
        // active one sends.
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
        // Reads the message at send time, not when the button was pressed.
        if (Info == null || sendCell == null)
        {
            return;
        }

        string word = this._input.text;
        ModelManager.Get<FriendModel>().SendGiftRequest(Info.friendStruct.playerid, word, sendCell.templateId, (int)sendCell.count);
    }

    public override void Dispose()
    {
        // Undoes InitEvent's registrations.
        RemoveEvent();
    }
}
