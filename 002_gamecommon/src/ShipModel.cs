/*
 * Client model for a player's boat. It sends boat-list, load, start-load, sail and help-call
 * requests through NetManager, and Init registers handlers for the matching replies. The player's
 * own boat data and the last viewed other player's boat data are stored apart. IsMyShip is set by
 * each successful boat-list reply and chooses which of the two playerBoatData and the derived
 * properties read. Boat-list replies sort items by grid, update TaskModel for the own boat and
 * raise OnShipDataChange. The other handlers mostly map reason codes to tips. A load request may
 * carry a one-shot callback that runs on the next successful load reply. Characters at level 30 or
 * above fetch their own boat when the first scene loads.
 */
using System;
using System.Collections.Generic;
using game_common.net_msg;
using ProtoBuf.Net;
using UnityEngine;

public class ShipModel : ModelBase
{
    /// <summary>
    /// FullHelp turns true once this many items are in the Help state. GetFriendHelpBoatItems tops
    /// up its list while it holds fewer than this.
    /// </summary>
    public static int Total_Help_Times = 2;
    /// <summary>
    /// In GetFriendHelpBoatItems, a help entry whose callhelplist already holds this many ids no
    /// longer qualifies its grid.
    /// </summary>
    public static int Total_Call_Friend_Times = 3;
    /// <summary>
    /// ShipHelpRequest refuses once the stored OnShipHelpOtherTimes count reaches this value.
    /// </summary>
    public static int Total_Help_Other_Times = 3;


    private Dictionary<int, int> needBigTypeItemDic = new Dictionary<int, int>();


    /// <summary>
    /// Set on each successful boat-list reply by comparing the boat's playerid with
    /// RoleModel.PlayerId. It selects which stored data playerBoatData returns.
    /// </summary>
    public bool IsMyShip = false;

    /// <summary>
    /// Kept apart so that viewing another player's boat does not overwrite the player's own.
    /// ClearOnChangeRole clears both.
    /// </summary>
    private SyncPlayerBoatData _myBoatData;
    private SyncPlayerBoatData _otherBoatData;

    /// <summary>
    /// One-shot callback for the next successful load reply. It is cleared on a failed reply, or
    /// right after it runs.
    /// </summary>
    private Action _loadItemCallBack;

    public SyncPlayerBoatData playerBoatData
    {
        get { return IsMyShip ? _myBoatData : _otherBoatData; }
    }

    public bool IsAllFull
    {
        get
        {
            if (playerBoatData == null)
            {
                return false;
            }

            // Every item must have state 2 for a true result. An empty item list also yields true,
            // while having no data at all yields false.
            List<BoatItem> itemList = playerBoatData.itemlist;
            for (int i = 0, count = itemList.Count; i < count; i++)
            {
                if (itemList[i].state != 2)
                {
                    return false;
                }
            }

            return true;
        }
    }

    public bool FullHelp
    {
        get
        {
            int havedReceiveHelp = 0;
            // Counts items in the Help state and returns as soon as the count reaches
            // Total_Help_Times. For example, states [Help, other, Help] return true at the third
            // item. playerBoatData must be non-null here.
            for (int i = 0, count = playerBoatData.itemlist.Count; i < count; i++)
            {
                if (playerBoatData.itemlist[i].state == (int) BoatItemState.Help)
                {
                    havedReceiveHelp++;
                }

                //可获得两次协助
                if (havedReceiveHelp >= Total_Help_Times)
                {
                    return true;
                }
            }

            return false;
        }
    }

    public bool IsOverTime
    {
        get
        {
            if (playerBoatData == null) return false;

            // endtime is cast to ulong before the multiplication, so the product is computed in 64
            // bits. The result is then compared with ServerTime.seconds.
            ulong endTime = ((ulong) playerBoatData.endtime) * 1000;
            if (ServerTime.seconds >= endTime)
            {
                return true;
            }

            return false;
        }
    }

    public override void Init()
    {
        // Each reply type is routed by MsgRouter to the private handler of the same name below.
        MsgRouter.instance.AddMsgListener<MsgResponseBoatList>(MsgResponseBoatList);
        MsgRouter.instance.AddMsgListener<MsgResponseLoadBoatRet>(MsgResponseLoadBoatRet);
        MsgRouter.instance.AddMsgListener<MsgResponseStartLoad>(MsgResponseStartLoad);
        MsgRouter.instance.AddMsgListener<MsgResponseStartBoat>(MsgResponseStartBoat);
        MsgRouter.instance.AddMsgListener<MsgResponseHelpInGuild>(MsgResponseHelpInGuild);
        MsgRouter.instance.AddMsgListener<MsgResponseHelpInFriend>(MsgResponseHelpInFriend);
        RegistEvent();
    }

    private void RegistEvent()
    {
        EventManager.Regist(EventEnum.firstLoadedScene, RequestDataOnLine);
    }

    private void RequestDataOnLine(System.Object obj)
    {
        // Only runs when self data exists and the level is 30 or more. It passes needOpen false,
        // so a failed reply to this background fetch shows no tip.
        if (RoleControl.SelfData != null && RoleControl.SelfData._level >= 30)
            MsgRequestBoatList(RoleModel.PlayerId, false);
    }
    public void ShipHelpRequest(int playerId, string msgId, int type)
    {
        //每天省市协助次数
        int times = CommonDataManager.Get(CommonDataEnum.OnShipHelpOtherTimes).int_value;
        // Blocks with tip 13012 once the stored count has reached the limit, e.g. 3 used of 3. At
        // 2 used, the request is forwarded to TaskHelpModel tagged as the Ship function.
        if (Total_Help_Other_Times <= times)
        {
            QuickTips.ShowErrorMsg(13012);
            return;
        }

        ModelManager.Get<TaskHelpModel>().OnMsgFuncChatGetTaskInfoRequest(FuncChatDataConst.Ship, playerId,
            msgId, type);
    }

    public override void ClearOnChangeRole()
    {
        // Both boats are dropped. IsMyShip keeps its value until the next boat-list reply.
        _myBoatData = null;
        _otherBoatData = null;
    }

    public void TestAddBoatItem()
    {
    }

    public void MsgRequestBoatList(uint playerId, bool needOpen = true)
    {
        MsgRequestBoatList msg = new MsgRequestBoatList();
        msg.playerid = playerId;
        // optype is 2 when the caller wants the view opened and 1 for a background refresh. In
        // MsgResponseBoatList, failed replies carrying optype 1 show no tip.
        msg.optype = needOpen ? 2 : 1;
        NetManager.SendMsg(msg);
    }

    public void MsgRequestStartLoadBoat()
    {
        MsgRequestStartLoadBoat msg = new MsgRequestStartLoadBoat();
        NetManager.SendMsg(msg);
    }

    public void MsgRequestLoadBoat(uint playerId, List<LoadItemData> list, Action callBack = null)
    {
        // A null callback leaves any earlier pending callback in place rather than clearing it.
        if (callBack != null)
        {
            _loadItemCallBack = callBack;
        }

        MsgRequestLoadBoat msg = new MsgRequestLoadBoat();
        msg.playerid = playerId;
        msg.loadlist = list;
        NetManager.SendMsg(msg);
    }

    public void LoadSelectItems(int _itemId, int _grid, List<ItemInfo> _list)
    {
        // Each selected bag item's slot becomes one bag index of a single load entry.
        List<int> selectedIndexs = new List<int>();
        for (int i = 0, count = _list.Count; i < count; i++)
        {
            selectedIndexs.Add(_list[i].slot);
        }

        List<LoadItemData> loadItemList = new List<LoadItemData>();
        loadItemList.Add(PackLoadItemData(_itemId, _grid, selectedIndexs));
        // Sent for whichever boat playerBoatData currently selects, so boat data must already be
        // loaded.
        MsgRequestLoadBoat(playerBoatData.playerid, loadItemList);
    }

    public LoadItemData PackLoadItemData(int itemId, int grid, List<int> baggrids)
    {
        LoadItemData loadItemData = new LoadItemData();
        loadItemData.boatitemid = itemId;
        loadItemData.boatgrid = grid;
        loadItemData.bagindexs = baggrids;
        return loadItemData;
    }

    public void LoadItem(uint playerId, int itemId, int grid)
    {
        List<LoadItemData> loadItemList = new List<LoadItemData>();
        // Same single-entry load, but with no bag indexes and an explicit player id.
        loadItemList.Add(PackLoadItemData(itemId, grid, new List<int>()));
        MsgRequestLoadBoat(playerId, loadItemList);
    }

    public void MsgRequestStartBoat()
    {
        MsgRequestStartBoat msg = new MsgRequestStartBoat();
        NetManager.SendMsg(msg);
    }

    public void MsgRequestCallHelpGuild(int itemId, int grid)
    {
        MsgRequestCallHelpGuild msg = new MsgRequestCallHelpGuild();
        msg.boatitemid = itemId;
        msg.grid = grid;
        NetManager.SendMsg(msg);
    }

    public void MsgRequestCallHelpFriend(int playerId, int itemId, int grid)
    {
        MsgRequestCallHelpFriend msg = new MsgRequestCallHelpFriend();
        msg.boatitemid = itemId;
        msg.grid = grid;
        msg.playerid = playerId;
        NetManager.SendMsg(msg);
    }

    private void MsgResponseBoatList(Msg msg, BaseConnector connector)
    {
        MsgResponseBoatList responseMsg = msg as MsgResponseBoatList;

        // result 1 is success. Any other value falls through to the reason-code tips.
        if (responseMsg.result == 1)
        {
            if (responseMsg.boatdata != null)
            {
                IsMyShip = responseMsg.boatdata.playerid == RoleModel.PlayerId;

                // Items are sorted ascending by grid before being stored, so the stored list is in
                // grid order.
                responseMsg.boatdata.itemlist.Sort(compare);
                if (IsMyShip)
                {
                    _myBoatData = responseMsg.boatdata;
                    // IsAllFull is read only after _myBoatData and IsMyShip are set, so TaskModel
                    // gets the fullness of this reply's items. playerstate 1 adds task tracking
                    // with the end time; any other value removes it.
                    if (_myBoatData.playerstate == 1)
                    {
                        ModelManager.Get<TaskModel>().OnAddShipData(_myBoatData.endtime, IsAllFull);
                    }
                    else
                    {
                        ModelManager.Get<TaskModel>().OnRemoveShipData();
                    }
                }
                else
                {
                    _otherBoatData = responseMsg.boatdata;
                }
            }
            else
            {
                // With no boat data, playerBoatData reads the other-boat slot. The change event
                // below therefore still fires if earlier other-boat data is held.
                IsMyShip = false;
            }

            if (playerBoatData != null)
            {
                // Listeners receive the reply's optype cast to RequestOperate.
                EventManager.Send(EventEnum.OnShipDataChange, (RequestOperate) responseMsg.optype);
            }
        }
        else
        {
            // Failed replies with optype 1, as sent for background refreshes, end here with no
            // tip.
            if (responseMsg.optype == 1)
            {
                return;
            }

            int retCode = responseMsg.reason;
            switch (retCode)
            {
                case 1:
                {
                    //找不到玩家信息
                    QuickTips.ShowErrorMsg(13003);
                    break;
                }
                case 2:
                {
                    QuickTips.ShowErrorMsg(13004);
                    break;
                }
                default:
                {
                    QuickTips.ShowErrorMsg(13001);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Orders boat items ascending by grid; equal grids compare as 0.
    /// </summary>
    private int compare(BoatItem item1, BoatItem item2)
    {
        if (item1.grid > item2.grid)
        {
            return 1;
        }
        else if (item1.grid == item2.grid)
        {
            return 0;
        }
        else
        {
            return -1;
        }
    }

    private void MsgResponseLoadBoatRet(Msg msg, BaseConnector connector)
    {
        MsgResponseLoadBoatRet responseMsg = msg as MsgResponseLoadBoatRet;

        if (responseMsg.result != 1)
        {
            // A failed load drops any pending callback, so it cannot run on a later success.
            _loadItemCallBack = null;

            int retCode = responseMsg.reason;
            switch (retCode)
            {
                case 1:
                {
                    QuickTips.ShowErrorMsg(13006);
                    break;
                }
                case 2:
                {
                    //能量值不足
                    QuickTips.ShowErrorMsg(13007);
                    break;
                }
                case 3:
                {
                    QuickTips.ShowErrorMsg(13008);
                    break;
                }
                default:
                {
                    QuickTips.ShowErrorMsg(13001);
                    break;
                }
            }

            // When viewing another player's boat, it is refetched with needOpen false, so the
            // stored data is replaced by the server's current copy without opening anything.
            if (!IsMyShip && playerBoatData != null)
            {
                MsgRequestBoatList(playerBoatData.playerid, false);
            }
        }
        else
        {
            QuickTips.ShowMsg(22003); // 上船成功
            if (_loadItemCallBack != null)
            {
                // The callback runs once and is then cleared.
                _loadItemCallBack();
                _loadItemCallBack = null;
            }
        }
    }

    private void MsgResponseStartLoad(Msg msg, BaseConnector connector)
    {
        MsgResponseStartLoad responseMsg = msg as MsgResponseStartLoad;

        // Any failure shows the generic 13001 tip, whatever the reason code.
        if (responseMsg.result != 1)
        {
            int retCode = responseMsg.reason;
            QuickTips.ShowErrorMsg(13001);
        }
    }

    private void MsgResponseStartBoat(Msg msg, BaseConnector connector)
    {
        MsgResponseStartBoat responseMsg = msg as MsgResponseStartBoat;

        // Reason codes 1 to 3 have their own error tips; any other code uses the generic 13001.
        if (responseMsg.result != 1)
        {
            int retCode = responseMsg.reason;
            switch (retCode)
            {
                case 1:
                {
                    //船未满载
                    QuickTips.ShowErrorMsg(13009);
                    break;
                }
                case 2:
                {
                    //发船时间未到
                    QuickTips.ShowErrorMsg(13010);
                    break;
                }
                case 3:
                {
                    //已开船
                    QuickTips.ShowErrorMsg(13011);
                    break;
                }
                default:
                {
                    QuickTips.ShowErrorMsg(13001);
                    break;
                }
            }
        }
        else
        {
            QuickTips.ShowMsg(22010); // 开船了
        }
    }

    private void MsgResponseHelpInGuild(Msg msg, BaseConnector connector)
    {
        MsgResponseHelpInGuild responseMsg = msg as MsgResponseHelpInGuild;

        // Reason codes 2 to 4 show their own message tips, and unknown codes fall back to the
        // generic 13001 error. Success shows word 1001959.
        if (responseMsg.result != 1)
        {
            int retCode = responseMsg.reason;
            switch (retCode)
            {
                case 1:
                {
                    //已协助
                    QuickTips.ShowMsg(22010); // 开船了
                    break;
                }
                case 2:
                {
                    //能量不足
                    QuickTips.ShowMsg(22004);
                    break;
                }
                case 3:
                {
                    //协助超过2次
                    QuickTips.ShowMsg(22015);
                    break;
                }
                case 4:
                {
                    //未加入帮会
                    QuickTips.ShowMsg(22016);
                    break;
                }
                default:
                {
                    QuickTips.ShowErrorMsg(13001);
                    break;
                }
            }
        }
        else
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001959));
        }
    }

    private void MsgResponseHelpInFriend(Msg msg, BaseConnector connector)
    {
        MsgResponseHelpInFriend responseMsg = msg as MsgResponseHelpInFriend;

        // Reason codes 1 to 5 each show their own message tip, and unknown codes fall back to the
        // generic error. Success shows word 1001960.
        if (responseMsg.result != 1)
        {
            int retCode = responseMsg.reason;
            switch (retCode)
            {
                case 1:
                {
                    //好友不存在
                    QuickTips.ShowMsg(22008);
                    break;
                }
                case 2:
                {
                    //能量不足
                    QuickTips.ShowMsg(22004);
                    break;
                }
                case 3:
                {
                    //协助超过2次
                    QuickTips.ShowMsg(22015);
                    break;
                }
                case 4:
                {
                    //未加入帮会
                    QuickTips.ShowMsg(22016);
                    break;
                }
                case 5:
                {
                    QuickTips.ShowMsg(22017);
                    break;
                }
                default:
                {
                    QuickTips.ShowErrorMsg(13001);
                    break;
                }
            }
        }
        else
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001960));
        }
    }

    /// <summary>
    /// 获得已经协助的道具列表
    /// </summary>
    /// <returns></returns>
    public List<int> GetHelpedList()
    {
        // Flattens the callhelplist of every help entry in helplist order, keeping repeats. With
        // no boat data the list is empty.
        List<int> list = new List<int>();
        if (playerBoatData != null)
        {
            for (int i = 0, count = playerBoatData.helplist.Count; i < count; i++)
            {
                list.AddRange(playerBoatData.helplist[i].callhelplist);
            }
        }

        return list;
    }

    public List<BoatItem> GetFriendHelpBoatItems()
    {
        List<BoatItem> list = new List<BoatItem>();
        // playerBoatData must be non-null here.
        List<BoatItem> itemList = playerBoatData.itemlist;
        List<PlayerCallFriendList> helpList = playerBoatData.helplist;

        BoatItem item = null;

        for (int i = 0, count = itemList.Count; i < count; i++)
        {
            item = itemList[i];
            //如果已经协助
            if (item.state == 1)
            {
                if (helpList.Count > 0)
                {
                    for (int j = 0, jcount = helpList.Count; j < jcount; j++)
                    {
                        if (item.grid == helpList[j].grid &&
                            helpList[j].callhelplist.Count < Total_Call_Friend_Times)
                        {
                            list.Add(item);
                        }
                    }
                }
                else
                {
                    list.Add(item);
                }
            }
        }

        // Second pass tops up the list. If fewer than Total_Help_Times items were collected, every
        // item not in state 2 is appended unless it is already present. Example: grid 1 is in
        // state 1 and its entry already has 3 ids, and grid 2 is in state 0. The first pass adds
        // nothing, so this pass adds both.
        if (list.Count < Total_Help_Times)
        {
            for (int i = 0, count = itemList.Count; i < count; i++)
            {
                if (itemList[i].state != 2 && !list.Contains(itemList[i]))
                {
                    list.Add(itemList[i]);
                }
            }
        }

        return list;
    }

    public bool CheckIsOverTransExp()
    {
        NeiGongSyncData neigongData = RoleControl.MainRole.RoleBaseData.SyncData.syncselfset.nei_gong_sync_data;
        NeiGongSync ngs = neigongData.neigongmap.GetValue(neigongData.trainning_nei_gong_id) as NeiGongSync;
        // Returns false if no NeiGongSync is found for the training id.
        if (ngs == null) return false;
        // The config id packs id and level; e.g. id 12 at level 5 gives 1205.
        int neigongId = ngs.nei_gong_id * 100 + ngs.nei_gong_level;
        ConfigNeigongconfig config = ConfigManager.GetConfig<ConfigNeigongconfig>(neigongId);
        // Returns false if there is no config for that id.
        if (config == null) return false;

        // True once the training entry's configured level reaches
        // SkillLearnUtil.GetSoulRuleMaxLevel().
        if (config.Level >= SkillLearnUtil.GetSoulRuleMaxLevel())
        {
            return true;
        }

        return false;
    }
}
