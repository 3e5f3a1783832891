/*
 * Lets the player pick an item from their equipment and bag and link it into chat. ChatItemWnd
 * shows the list in a vertical GridScroller and turns off the base class paging.
 * ChatItemViewSmallGrid fills a fixed grid with cells that it reuses by position. In both, a click
 * on either of two special items while its activity is open sends a prepared activity message. A
 * click on any other item shows the item tip and raises OnChatSendItem with a link description.
 */
using UnityEngine;
using System.Collections.Generic;

public class ChatItemWnd : BaseExtentionWnd
{
    private const int ITEM_PAGE_COUNT = 24;
    private GameObject _itemTemplateGo;
    private GameObject _gridGo;
    private GameObject _scrowRectGo;
    private GridScroller _gridScroller;
    /// <summary>
    /// Maps each recycled Transform to the one cell that wraps it, so cells are created once and
    /// refilled with new items as the scroller reuses objects.
    /// </summary>
    private Dictionary<Transform, ChatItemCell> _showItemDic = new Dictionary<Transform, ChatItemCell>();
    private List<ChatItemCell> _cellList = new List<ChatItemCell>();

    public override void InitView(GameObject go)
    {
        base.InitView(go);
        _itemTemplateGo = UGUITools.Find(_go, "scrollrect/grid/itemTemplate");
        // Hidden so the template, which becomes the scroller's prefab, is not shown as an entry
        // itself.
        _itemTemplateGo.SetActive(false);
        _gridGo = UGUITools.Find(_go, "scrollrect/grid");
        _scrowRectGo = UGUITools.Find(_go, "scrollrect");
        _gridScroller = UGUITools.AddMissingComponent<GridScroller>(_scrowRectGo);
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = _itemTemplateGo;
        _gridScroller._grid = _gridGo.GetComponent<RectTransform>();
        _gridScroller.Init(OnScrollChange, 0, Vector2.zero);
        UpdateView();
    }

    private BagModel bagModel {
        get{
            return ModelManager.Get<BagModel>();
        }
    }
    private void OnScrollChange(Transform trans, int index)
    {
        ChatItemCell viewItem;
        if (!_showItemDic.ContainsKey(trans))
        {
            viewItem = new ChatItemCell();
            viewItem.go = trans.gameObject;
            _showItemDic.Add(trans, viewItem);
        }
        // itemInfoList is rebuilt from the bag model on every read, so index follows its current
        // order: equipped items first, then pack items. Example: with 2 equipped items and 5 in
        // the pack, index 2 is the first pack item.
        ItemInfo info = itemInfoList[index];
        ChatItemCell item= _showItemDic[trans];
        item.SetSlot(info, 0, info.roomType, true);
        item._onClick = OnClickHandler;
    }

    private void OnClickHandler(CellBase cell)
    {
        ChatItemCell item = cell as ChatItemCell;
        ItemInfo info = item.Info;
        // While its activity is open, either special item posts that activity's system message
        // instead of being linked, and no tip is shown.
        if (info.templateId == IDStaticDefine.SingItemId && GameActivityManager.IsOpen((int)SpecialActivity.SingCompetitor)){
            this.SendCompetitor(19201);
            return;
        }
        
        if (info.templateId == IDStaticDefine.BeautyItemId && GameActivityManager.IsOpen(BeautyUtil.BeautyApplyActivityId)) {
            this.SendCompetitor(19301);
            return;
        }

        item.ShowTip(ItemMenuType.None);
        LinkItemInfo itemInfo = new LinkItemInfo();
        
        itemInfo.templateId = info.templateId;
        itemInfo.param1 = info.roomType;
        ItemEnum type = (ItemEnum)info.template.Type;
        // Items of the three equipment kinds are linked as type 2 and also carry their uid; every
        // other item is type 1 with no uid.
        if(ItemEnum.Equip == type || ItemEnum.PetEquip == type || ItemEnum.MountEquip == type){
            itemInfo.itemType = 2;
            itemInfo.param3 = info.uid;
        }else{
            itemInfo.itemType = 1;
        }
        
        itemInfo.param2 = info.slot;
        // The chat input shows the item's name in braces, for example "{Sword}".
        itemInfo.chatInputDisplayContent = "{" + info.template.ItemName + "}";
        
        EventManager.Send(EventEnum.OnChatSendItem, itemInfo);
    }

    private List<ItemInfo> itemInfoList {
        get{
            List<ItemInfo> totolList = new List<ItemInfo>();
            List<ItemInfo> equipList = new List<ItemInfo>();
            // Walks every body slot up to ItemBodyEnum.End and skips the empty ones, so equipped
            // items come first, in body-slot order.
            for (int i = 0; i < (int)ItemBodyEnum.End; i ++)
            {
                ItemInfo item = bagModel.Equip.GetItem(i);
                if (null != item)
                {
                    equipList.Add(item);
                }
            }
            totolList.AddRange(equipList);
            totolList.AddRange(bagModel.Pack.AllItems);
            return totolList;
        }
    }

    /// <summary>
    /// Fills the message template with the player's id and name, then picks one target in priority
    /// order. The first choice is a selected friend in the open friend window, then the guild
    /// channel if the player is in a guild, then channel 6. When the config is missing or none of
    /// these cases match, nothing is sent.
    /// </summary>
    private void SendCompetitor(int systemMessage){
        int curChannel = UIManager.Instance.GetWndIntance<WndChat>().CurChannel;
        ConfigSystemmessage configSystemMessage = ConfigManager.GetConfig<ConfigSystemmessage>(systemMessage);
        if (configSystemMessage != null)
        {
            string content = string.Format(configSystemMessage.Context, RoleModel.PlayerId, RoleControl.SelfData.SyncData.player.player_name);
            ChatLinkRequestInfo ss = new ChatLinkRequestInfo();
            ss.content = content;
            if(ViewManager.Get<WndFriendNew>().IsVisible && ModelManager.Get<FriendModel>().friendItemInfoList.curSelectedFriendItemInfo != null)
            {
                // Goes out as a private message to the selected friend's player id, with no
                // cooldown check.
                ModelManager.Get<ChatModel>().OnMsgPrivateChatRequest(content, (int)ModelManager.Get<FriendModel>().friendItemInfoList.curSelectedFriendItemInfo.friendStruct.playerid, ModelManager.Get<ChatModel>().chatLinkRequestInfo);
            }
            else if (curChannel == (int)ChatModel.ChatType.guild && ModelManager.Get<GuildModel>().IsInGuildByData()) //发送帮会聊天
            {
                // A positive result is the remaining cooldown; the tip shows it and the message is
                // dropped.
                int time = OptionCDManager.CheckOptionIsInCd(OptionCDType.SingGuildIntro);
                if (time > 0)
                {
                    QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000306),time));
                    return;
                }

                ss.channel = (int)ChatModel.ChatType.guild;
                ModelManager.Get<ChatModel>().OnMsgGuildChatRequest(ss);
            }
            else if (curChannel == 6) //发送组队聊天
            {
                // Checks the same cooldown option as the guild branch does.
                int time = OptionCDManager.CheckOptionIsInCd(OptionCDType.SingGuildIntro);
                if (time > 0)
                {
                    QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000306),time));
                    return;
                }
                ss.channel = 5;
                ModelManager.Get<ChatModel>().OnMsgTeamChatRequest(ss, 0);                 
            }
        }
    }

    public override void UpdateView ()
    {
        base.UpdateView ();
        // The scroller gets one entry per item now in the equipment and pack lists; with no items
        // the list is empty.
        _gridScroller.UpdateItemCount(itemInfoList.Count, false, false);
    }

    /// <summary>
    /// These three empty overrides switch off the base class's drag paging and snap tween, which
    /// leaves the vertical scrolling to the ScrollRect alone.
    /// </summary>
    protected override void OnBeginDrag(GameObject go)
    {
    }

    protected override void OnDragOut(GameObject go)
    {
    }

    protected override void UpdateGridPosition(Vector3 from)
    {
    }
}

/// <summary>
/// Shows a given list of items in fixed cells under its object, cloned from its itemTemplate child.
/// Clicks follow the same rules as in ChatItemWnd.
/// </summary>
public class ChatItemViewSmallGrid
{
    private GameObject _go;
    private GameObject _itemTemplateGo;
    private List<ChatItemCell> _itemCellList = new List<ChatItemCell> () ;
    private List<ItemInfo> _itemInfoList = new List<ItemInfo>();
    public ChatItemViewSmallGrid(GameObject go) {
        _go = go;
        InitView();
    }

    public bool Active {
        get{
            if (_go == null) {
                return false;
            }
            return _go.activeSelf;
        }
        set{
            if (_go != null) {
                _go.SetActive(value);
            }
        }
    }

    private void InitView () {
        _itemTemplateGo = UGUITools.Find (_go, "itemTemplate");
    }

    /// <summary>
    /// Each new cell is kept in _itemCellList, so later SetInfo calls reuse it by position.
    /// </summary>
    private ChatItemCell CreateItemCell (ItemInfo itemInfo) {
        GameObject go = UGUITools.AddChild(_go, _itemTemplateGo);
        ChatItemCell cell = new ChatItemCell();
        cell.go = go;
        cell.SetSlot(itemInfo, 0, itemInfo.roomType, true);
        cell._onClick = OnClickHandler;
        this._itemCellList.Add(cell);
        return cell;
    }

    private void OnClickHandler(CellBase cell)
    {
        ChatItemCell item = cell as ChatItemCell;
        ItemInfo info = item.Info;
        if (info.templateId == IDStaticDefine.SingItemId && GameActivityManager.IsOpen((int)SpecialActivity.SingCompetitor)){
            this.SendCompetitor(19201);
            return;
        }
        
        if (info.templateId == IDStaticDefine.BeautyItemId && GameActivityManager.IsOpen(BeautyUtil.BeautyApplyActivityId)) {
            this.SendCompetitor(19301);
            return;
        }

        item.ShowTip(ItemMenuType.None);
        LinkItemInfo itemInfo = new LinkItemInfo();
        
        itemInfo.templateId = info.templateId;
        itemInfo.param1 = info.roomType;
        ItemEnum type = (ItemEnum)info.template.Type;
        if(ItemEnum.Equip == type || ItemEnum.PetEquip == type || ItemEnum.MountEquip == type){
            itemInfo.itemType = 2;
            itemInfo.param3 = info.uid;
        }else{
            itemInfo.itemType = 1;
        }
        
        itemInfo.param2 = info.slot;
        itemInfo.chatInputDisplayContent = "{" + info.template.ItemName + "}";
        
        EventManager.Send(EventEnum.OnChatSendItem, itemInfo);
    }

    private void SendCompetitor(int systemMessage){
        int curChannel = UIManager.Instance.GetWndIntance<WndChat>().CurChannel;
        ConfigSystemmessage configSystemMessage = ConfigManager.GetConfig<ConfigSystemmessage>(systemMessage);
        if (configSystemMessage != null)
        {
            string content = string.Format(configSystemMessage.Context, RoleModel.PlayerId, RoleControl.SelfData.SyncData.player.player_name);
            ChatLinkRequestInfo ss = new ChatLinkRequestInfo();
            ss.content = content;
            if(ViewManager.Get<WndFriendNew>().IsVisible && ModelManager.Get<FriendModel>().friendItemInfoList.curSelectedFriendItemInfo != null)
            {
                ModelManager.Get<ChatModel>().OnMsgPrivateChatRequest(content, (int)ModelManager.Get<FriendModel>().friendItemInfoList.curSelectedFriendItemInfo.friendStruct.playerid, ModelManager.Get<ChatModel>().chatLinkRequestInfo);
            }
            else if (curChannel == (int)ChatModel.ChatType.guild && ModelManager.Get<GuildModel>().IsInGuildByData()) //发送帮会聊天
            {
                int time = OptionCDManager.CheckOptionIsInCd(OptionCDType.SingGuildIntro);
                if (time > 0)
                {
                    QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000306),time));
                    return;
                }

                ss.channel = (int)ChatModel.ChatType.guild;
                ModelManager.Get<ChatModel>().OnMsgGuildChatRequest(ss);
            }
            else if (curChannel == 6) //发送组队聊天
            {
                int time = OptionCDManager.CheckOptionIsInCd(OptionCDType.SingGuildIntro);
                if (time > 0)
                {
                    QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000306),time));
                    return;
                }
                ss.channel = 5;
                ModelManager.Get<ChatModel>().OnMsgTeamChatRequest(ss, 0);                 
            }
        }        
    }

    public void SetInfo (List<ItemInfo> itemInfoList) {
        // Keeps a reference to the caller's list, not a copy, so UpdateView reads that list as it
        // stands.
        _itemInfoList = itemInfoList;
        UpdateView();
    }

    private void UpdateView () {
        // Cells are matched to items by position: existing cells are shown and refilled, and
        // missing ones are created. Example: 5 items with 3 cells reuses 3 cells and creates 2,
        // while 2 items with 3 cells hides the third.
        for (int i = 0; i < _itemInfoList.Count; i ++){
            ChatItemCell ItemSmallGrid ;
            if(i >= _itemCellList.Count){
                ItemSmallGrid = CreateItemCell(_itemInfoList[i]);
            }else{
                ItemSmallGrid = _itemCellList[i];
                ItemSmallGrid.Active = true;
                ItemSmallGrid.SetSlot(_itemInfoList[i], 0, _itemInfoList[i].roomType, true);
            }
        }
        if (_itemCellList.Count > _itemInfoList.Count) {
            for (int i = _itemInfoList.Count; i < _itemCellList.Count; i ++) {
                _itemCellList[i].Active = false;
            }
        }
        
    }
}
