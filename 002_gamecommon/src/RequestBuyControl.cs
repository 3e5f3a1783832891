/*
 * Handles the network traffic for wanted-item (求购) listings: type lists, paged wanted lists,
 * posting a listing, the player's own listings, cancelling, and selling to a listing. Each request
 * method sends one message. The matching handler writes the reply into RequestBuyModel and raises
 * an event so the UI can redraw. Init registers the listeners and then fetches the model, and
 * player creation triggers a fetch of the player's own list. Replies use result 1 for success and
 * 0 for failure, and any other result value is ignored.
 */
using game_common.net_msg;
using ProtoBuf.Net;

public class RequestBuyControl : ControlBase
{
    /// <summary>
    /// Fetched in Init after the listeners are registered. Every list handler dereferences it, so
    /// it has to be set before any reply arrives.
    /// </summary>
    private RequestBuyModel _requestBuyModel;

    public override void Init()
    {
        base.Init();
        RegistListener();
        _requestBuyModel = ModelManager.Get<RequestBuyModel>();
    }

    public override void Update()
    {

    }

    public override void ClearOnChangeRole()
    {

    }

    public void Setup(object obj)
    {
        RequestStallWantedSelfList();
    }

    public void RegistListener()
    {
        MsgRouter.instance.AddMsgListener<MsgResponseStallWantedTypeList>(OnResponseStallWantedTypeList);
        MsgRouter.instance.AddMsgListener<MsgResponseStallWantedList>(OnResponseStallWantedList);
        MsgRouter.instance.AddMsgListener<MsgResponseAddStallWantedItem>(OnResponseAddStallWantedItem);
        MsgRouter.instance.AddMsgListener<MsgResponseStallWantedSelfList>(OnResponseStallWantedSelfList);
        MsgRouter.instance.AddMsgListener<MsgResponseCancelStallWanted>(OnResponseCancelStallWanted);
        MsgRouter.instance.AddMsgListener<MsgResponseSellStallWantedItem>(OnResponseSellStallWantedItem);
        // Player creation calls Setup, which requests the player's own listings.
        EventManager.Regist(EventEnum.selfPlayerCreated, Setup);
    }

    /// <summary>
    /// 求购类型列表 - 请求
    /// </summary>
    public void RequestStallWantedTypeList(int subType1)
    {
        MsgRequestStallWantedTypeList request = new MsgRequestStallWantedTypeList();
        // The type to query goes into the request's type field.
        request.type = subType1;
        NetManager.SendMsg(request);
    }

    /// <summary>
    /// 求购类型列表 - 响应
    /// </summary>
    private void OnResponseStallWantedTypeList(Msg m, BaseConnector connector)
    {
        var response = m as MsgResponseStallWantedTypeList;
        // The model stores the type list under the type echoed in the reply, so replies for
        // different types do not overwrite each other's key.
        _requestBuyModel.SetRequestBuyTypeDynamicData(response.type, response.type_list);
        EventManager.Send(EventEnum.OnReqeustBuySelectTypeListUpdate, null);
    }

    /// <summary>
    /// 求购列表 - 请求
    /// </summary>
    public void RequestStallWantedList(int subType2, int page, int quality = -1, int rank= -1, int star = -1)
    {
        // Any filter that the caller omits is sent as -1.
        MsgRequestStallWantedList request = new MsgRequestStallWantedList();
        request.subtype = subType2;
        request.page = page;
        request.quality = quality;
        request.rank = rank;
        request.star = star;
        NetManager.SendMsg(request);
    }

    /// <summary>
    /// 求购列表 - 响应
    /// </summary>
    private void OnResponseStallWantedList(Msg m, BaseConnector connector)
    {
        var response = m as MsgResponseStallWantedList;
        // The second argument is true when the reply page is 1 or lower. It lets the model tell a
        // first page apart from later ones. The current page and the page count are stored after
        // the list.
        _requestBuyModel.SetRequestBuySyncList(response.wantedlist, response.page <= 1);
        _requestBuyModel.CurRequestBuySyncPage = response.page;
        _requestBuyModel.CurRquestBuySyncMaxPage = response.all_page;
        EventManager.Send(EventEnum.OnRequestBuyListUpdate, null);
    }

    /// <summary>
    /// 上架求购信息 - 请求
    /// </summary>
    /// <param name="itemId">物品ID</param>
    /// <param name="num">数量</param>
    /// <param name="price">价格</param>
    public void RequestAddStallWantedItem(int itemId, int num, int price)
    {
        MsgRequestAddStallWantedItem request = new MsgRequestAddStallWantedItem();
        request.itemid = itemId;
        request.num = num;
        request.price = price;
        NetManager.SendMsg(request);
    }

    /// <summary>
    /// 上架求购信息 - 响应
    /// </summary>
    private void OnResponseAddStallWantedItem(Msg m, BaseConnector connector)
    {
        var response = m as MsgResponseAddStallWantedItem;
        // Result 1 is success. Result 0 looks at error_reason: reasons 1, 2 and 4 pass a numeric
        // id straight to ShowMsg, while reason 3 and any other reason show text from
        // LanguageManager.
        if (response.result == 1)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002187));
        }else if (response.result == 0)
        {
            if (response.error_reason == 1)
            {
                QuickTips.ShowMsg(16050);
            } else if (response.error_reason == 2)
            {
                QuickTips.ShowMsg(16043);
            } else if (response.error_reason == 3)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1002188));
            } else if (response.error_reason == 4)
            {
                QuickTips.ShowMsg(16048);
            }
            else 
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1002189));
            }
        }
    }

    /// <summary>
    /// 我的求购列表 - 请求
    /// </summary>
    public void RequestStallWantedSelfList()
    {
        MsgRequestStallWantedSelfList request = new MsgRequestStallWantedSelfList();
        NetManager.SendMsg(request);
    }

    /// <summary>
    /// 我的求购列表 - 响应
    /// </summary>
    private void OnResponseStallWantedSelfList(Msg m, BaseConnector connector)
    {
        var response = m as MsgResponseStallWantedSelfList;
        // Replaces the whole own-list reference with the one from the reply.
        _requestBuyModel.MyRequestBuyList = response.wantedlist;
        EventManager.Send(EventEnum.OnMyRequestBuyListUpdate, null);
    }

    /// <summary>
    /// 撤销求购 - 请求
    /// </summary>
    public void RequestCancelStallWanted(string key)
    {
        MsgRequestCancelStallWanted request = new MsgRequestCancelStallWanted();
        request.key = key;
        NetManager.SendMsg(request);
    }

    /// <summary>
    /// 撤销求购 - 响应
    /// </summary>
    private void OnResponseCancelStallWanted(Msg m, BaseConnector connector)
    {
        var response = m as MsgResponseCancelStallWanted;
        if (response.result == 1)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002190));
            // Removes the cancelled key from the local list instead of asking the server again,
            // then raises the update event.
            _requestBuyModel.RemoveMyRequestBuyData(response.key);
            EventManager.Send(EventEnum.OnMyRequestBuyListUpdate, null);
        } else if (response.result == 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002191));
        }
    }

    /// <summary>
    /// 出售物品给求购信息 - 请求
    /// </summary>
    public void RequestSellStallWantedItem(string key)
    {
        MsgRequestSellStallWantedItem request = new MsgRequestSellStallWantedItem();
        request.key = key;
        NetManager.SendMsg(request);
    }

    /// <summary>
    /// 出售物品给求购信息 - 响应
    /// </summary>
    private void OnResponseSellStallWantedItem(Msg m, BaseConnector connector)
    {
        var response = m as MsgResponseSellStallWantedItem;
        if (response.result == 1)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002185));
            // The sold listing is dropped from the local synced list by key, and the wanted list
            // view is told to redraw.
            _requestBuyModel.RemoveRquestBuySyncData(response.key);
            EventManager.Send(EventEnum.OnRequestBuyListUpdate, null);
        }
        else if (response.result == 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002186));
        }
    }
}
