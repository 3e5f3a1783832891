/*
 * Keeps the client-side partner state and sends partner requests to the server. Ownership and
 * fight state are read live from the synced self data. Partner and equipment info are kept in two
 * dictionaries, keyed by partner ID and by equip UID. Request methods build network messages, and
 * Init registers the matching response handlers, which update PartnerEquipControl or show tips and
 * raise events. Equipment updates are batched through a short timer, and ClearOnChangeRole resets
 * the lists, dictionaries and timer when the role changes.
 */
using System;
using System.Collections.Generic;
using game_common.net_msg;
using ProtoBuf.Net;
using UnityEngine;


public class PartnerModel : ModelBase {

    public const int InlayLevelMax = 6;

    /// <summary>
    /// Player level captured when the player's own character is created.
    /// </summary>
    int lastLv = 0;
    int GuideLv = -1;
  
    /// <summary>
    /// Partner IDs flagged for a notice; IsNoticePartner reads it, RemoveNotice prunes it, and a
    /// role change empties it.
    /// </summary>
    public List<int> canGetPartner = new List<int>();
    private string CachGetPartner = "CachGetPartner";

    #region data

    /// <summary>
    /// Null whenever the own role or any link of its sync chain is missing, so every reader checks
    /// it before use.
    /// </summary>
    AttendantComplexData adt_data
    {
        get
        {
            if (RoleControl.SelfData != null && RoleControl.SelfData.SyncData != null && RoleControl.SelfData.SyncData.syncselfset != null)
            {
                return RoleControl.SelfData.SyncData.syncselfset.adt_data;
            }
            return null;
        }
    }

    /// <summary>
    /// As a sort comparison this puts lower-level players first; equal levels compare as 0.
    /// </summary>
    int compare(TeamPlayer player1, TeamPlayer player2)
    {
        if (player1.level > player2.level)
        {
            return 1;
        }
        else if (player1.level == player2.level)
        {
            return 0;
        }
        else
        {
            return -1;
        }
    }

    public AttendantData GetCurPartnerData(int partnerid)
    {
        if (adt_data != null)
        {
            SyncMap attendantmap = adt_data.attendantmap;
            return attendantmap.GetValue(partnerid) as AttendantData; 
        }
        return null;
    }

    /// <summary>
    /// A partner counts as obtained once the attendant map holds any entry for its ID.
    /// </summary>
    public bool IsHasGet(int partnerid)
    {
        if (adt_data != null)
        {
            if (adt_data.attendantmap != null)
            {
                if(adt_data.attendantmap.GetValue(partnerid)!=null)
                return true;
            }
        }
        return false;
    }

    public bool IsNoticePartner(int partnerid)
    { 

        if (canGetPartner.Contains(partnerid))
        {
            return true;
        }
        return false;
    }

    public void RemoveNotice(int partnerid)
    {
        if (canGetPartner.Contains(partnerid))
        {
            canGetPartner.Remove(partnerid);
        }
    }

    /// <summary>
    /// Only an owned partner whose is_fight equals 1 is treated as fighting; missing data yields
    /// false.
    /// </summary>
    public bool IsHasFightState(int partnerid)
    {   
        if (adt_data != null)
        {
            SyncMap attendantmap = adt_data.attendantmap;
            AttendantData att = attendantmap.GetValue(partnerid) as AttendantData;
            if (att != null)
            {
                if (att.is_fight == 1)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// When unlocking by type 1 and the bag holds fewer than constValue of costType, no request is
    /// sent. The first time for each player, a guide window opens and a PlayerPrefs flag is stored
    /// under the player ID plus the key suffix; later times go to the coin purchase flow.
    /// </summary>
    void ReqUnLockPartner(int parterId, int type, int need_fight,int costType,int constValue)
    {
        string save = RoleModel.PlayerId + CachGetPartner;
        if (type == 1 && BagModel.NumOwn(costType) < constValue)
        {
            if (! PlayerPrefs.HasKey(save))
            {
                UIManager.Instance.GetWndIntance<WndGuideII>().Show(0, 2);
                PlayerPrefs.SetInt(save, 1);
            }else
            {
                BuyUtil.GuildToGetCoin(costType);
            }
            return;
        }
        MsgReqUnlockAttendant msg = new MsgReqUnlockAttendant();
        msg.attendant_id = parterId;
        msg.unlock_type = type;
        msg.need_fight = need_fight;
        NetManager.SendMsg(msg);
    }

    #endregion

    #region  equip    

    PartnerEquipControl _control;

    PartnerState cur_state;

    /// <summary>
    /// Partner info by partner ID and equipment info by equip UID; ClearEquipData destroys and
    /// empties both.
    /// </summary>
    private Dictionary<int, PartnerInfo> _partnerDict = new Dictionary<int, PartnerInfo>();
    private Dictionary<int, ItemPartnerEquipInfo> _equipDict = new Dictionary<int, ItemPartnerEquipInfo>();
    /// <summary>
    /// Equip UIDs waiting to be announced by OnTick, kept without duplicates.
    /// </summary>
    private List<int> _uids = new List<int>();

    public void ReqRecast(int partnerid, int equippos, int type)
    {
        MsgRequestComposeAttendantEquip msg = new MsgRequestComposeAttendantEquip();
        msg.attendant_id = partnerid;
        msg.pos = equippos;
        msg.type = type;
        NetManager.SendMsg(msg);
    }
   /// <summary>
   /// A positive result records the composed equip UID on the control; any other result shows a
   /// failure tip.
   /// </summary>
   void OnMsgResponseComposeAttendantEquip(Msg m, BaseConnector connector)
    {
        MsgResponseComposeAttendantEquip msg = m as MsgResponseComposeAttendantEquip;
        if (msg.result > 0)
        {
            _control.RecastUID = msg.equip_uid;
        }
        else
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001659));
        }
    }

   public void ReqBaptize(int partnerid, int equippos)
   {
       MsgRequestRefreshAttendantEquip msg = new MsgRequestRefreshAttendantEquip();
       msg.attendant_id = partnerid;
       msg.pos = equippos;      
       NetManager.SendMsg(msg);
   }
   /// <summary>
   /// On success, the refresh result is stored on the control before the event fires, so listeners
   /// can read it.
   /// </summary>
   void OnMsgResponseRefreshAttendantEquip(Msg m, BaseConnector connector)
   {
       MsgResponseRefreshAttendantEquip msg = m as MsgResponseRefreshAttendantEquip;
       if (msg.result > 0)
       {
           _control.AddRefreshResult(msg);
           EventManager.Send(EventEnum.PartnerEquipRefineResult, null);
       }
       else
       {
           QuickTips.ShowMsg(LanguageManager.GetWord(1001660));
       }
   }

   public void ReqSaveBaptize(int partnerid, int equippos, int type)
   {
       MsgRequestAttendantEquipRefreshReplace msg = new MsgRequestAttendantEquipRefreshReplace();
       msg.attendant_id = partnerid;
       msg.pos = equippos;
       msg.type = type;
       NetManager.SendMsg(msg);
   }
   /// <summary>
   /// Saving a refresh removes the pending result for that equip before listeners are notified.
   /// </summary>
   void OnMsgResponseAttendantEquipRefreshReplace(Msg m, BaseConnector connector)
   {
       MsgResponseAttendantEquipRefreshReplace msg = m as MsgResponseAttendantEquipRefreshReplace;
       if (msg.result > 0)
       {
           _control.RemoveRefreshResult(msg.equip_uid);
           EventManager.Send(EventEnum.PartnerEquipRefineResult, null);
       }
       else
       {
           QuickTips.ShowMsg(LanguageManager.GetWord(1001661));
       }
   }

    /// <summary>
    /// Returns silently when the partner, the equip at that slot or a usable hole is absent;
    /// CheckInlay reports no usable hole with a negative index.
    /// </summary>
    public void ReqInlay(int partnerid,int equippos,int stonetype)
    {
        PartnerInfo info = GetPartnerInfo(partnerid);
        if (info == null)
        {
            return;
        }
        ItemEquipInfo equip = info.GetEquipAt(equippos);
        if (equip == null)
        {
            return;
        }
        StoneInfo stoneInfo = equip.GetStonInfoByType(stonetype);
        int holeIndex = PartnerEquipUtil.CheckInlay(equip, stonetype,true);
        if (holeIndex < 0)
        {
            return;
        }
        // A stone type not yet present on this equip means a new inlay; an existing one means an
        // upgrade of that stone.
        bool isInlay = !equip.type2StonesMap.ContainsKey(stonetype);

        int costNum = 0;
        if (isInlay)
        {
            costNum = 0; 
        }
        else
        {
            costNum = 0; 
        }

        List<AttendantItemPos> items = new List<AttendantItemPos>();
        int startStoneID = StoneUtil.GetStartStoneID(stonetype);
        // GetCostItemPos fills items with bag positions to spend and returns how many are still
        // lacking. Any shortfall shows the starting stone's name with a tip and aborts the
        // request.
        int shortfall = PartnerEquipUtil.GetCostItemPos(startStoneID, costNum, items);
        if (shortfall > 0)
        {
            ConfigItemBase cfgItem =  ConfigManager.GetConfig<ConfigItemBase>(startStoneID);
            QuickTips.ShowMsg(cfgItem.ItemName + LanguageManager.GetWord(1000152));
            return;
        }
        // Both request kinds carry the same partner, slot, hole and item positions, but under
        // different field names.
        Msg msg = null;
        if (isInlay)
        {
            MsgRequestAttendantEquipInlayStone inlayMsg = new MsgRequestAttendantEquipInlayStone();
            msg = inlayMsg;
            inlayMsg.attendant_id = partnerid;
            inlayMsg.pos = equippos;
            inlayMsg.hole_index = holeIndex;
            inlayMsg.cost_item_pos = items;
        }
        else
        {
            MsgRequestAttendantEquipUpgradeStone upgradeMsg = new MsgRequestAttendantEquipUpgradeStone();
            msg = upgradeMsg;
            upgradeMsg.attendant_id = partnerid;
            upgradeMsg.pos = equippos;
            upgradeMsg.hole_index = holeIndex;
            upgradeMsg.cost_item_list = items;
        }
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// Success records the equip UID on the control; failure shows a tip.
    /// </summary>
    void OnMsgResponseAttendantEquipInlayStone(Msg m, BaseConnector connector)
    {
        MsgResponseAttendantEquipInlayStone msg = m as MsgResponseAttendantEquipInlayStone;
        if (msg.result > 0)
        {
            _control.InlayUID = msg.equip_uid;
        }
        else
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001662));
        }
    }


    public void ReqOnekeyUpgrade(int partnerID)
    {
        MsgRequestBatchComposeAttendantEquip msg = new MsgRequestBatchComposeAttendantEquip();
        msg.attendant_id = partnerID;
        NetManager.SendMsg(msg);
    }
    void OnMsgResponseBatchComposeAttendantEquip(Msg m, BaseConnector connector)
    {
        MsgResponseBatchComposeAttendantEquip msg = m as MsgResponseBatchComposeAttendantEquip;
        // One tip reports both outcomes, formatted with a success or failure word chosen by
        // result.
        QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1001663),(msg.result > 0 ? LanguageManager.GetWord(1000170) : LanguageManager.GetWord(1000122))));
    }

    public void ReqSetAttendantFormationPos(uint partnerId,int pos)
    {
        MsgReqSetAttendantFormationPos msg = new MsgReqSetAttendantFormationPos();
        msg.attendant_id = partnerId;
        // Slots are sent shifted by one, so a caller's slot 0 goes out as 1.
        msg.new_pos = pos + 1;
        NetManager.SendMsg(msg);
    }

    public void ChangePartnerState(int parterId,PartnerState state)
    {
        MsgReqSetAttendantFightState msg = new MsgReqSetAttendantFightState();
        msg.attendant_id = parterId;
        msg.fight_state =(int)state;
        // Stored before sending so the response handler can choose its tip; if several requests
        // are in flight, each reply reads the latest state.
        cur_state = state;
        NetManager.SendMsg(msg);
    }

    void MsgRespSetAttendantFightStateHander(Msg backmsg, BaseConnector connector)
    {
        MsgRespSetAttendantFightState msg = backmsg as MsgRespSetAttendantFightState;
        // Only result 1 counts as success, and the event carries that flag to listeners before the
        // tip is shown.
        EventManager.Send(EventEnum.SetAttendantFightState, msg.result == 1);
        if (msg.result != 1)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001664));
        }
        else
        {
            if (cur_state == PartnerState.fight)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1001665));
            }
            else
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1001666));
            }
        }
    }

    void MsgRespUnlockAttendantHander(Msg backmsg, BaseConnector connector)
    {
        MsgRespUnlockAttendant msg = backmsg as MsgRespUnlockAttendant;
        // Same success rule as the fight-state reply; on success, the obtained-partner card is
        // shown for the returned ID.
        EventManager.Send(EventEnum.UnlockAttendant, msg.result ==1);
        if (msg.result != 1)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001667));
        }
        else
        {
            ViewManager.Get<WndParnterGetShow>().ShowMonsterCard(msg.attendant_id);
            QuickTips.ShowMsg(LanguageManager.GetWord(1001668));
        }
    }

    void MsgRespSetAttendantFormationPosHander(Msg backmsg, BaseConnector connector)
    {
        MsgRespSetAttendantFormationPos msg = backmsg as MsgRespSetAttendantFormationPos;
        if (msg.result != 1)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001664));
        }
        else
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001669));
        }
    }

    #endregion

    #region listen

    /// <summary>
    /// The control is fetched before the handlers are registered, because the equip response
    /// handlers write to it.
    /// </summary>
    public override void Init()
    {
        base.Init();
        _control = ControlManager.Get<PartnerEquipControl>();
        MsgRouter.instance.AddMsgListener<MsgResponseComposeAttendantEquip>(OnMsgResponseComposeAttendantEquip);
        MsgRouter.instance.AddMsgListener<MsgResponseRefreshAttendantEquip>(OnMsgResponseRefreshAttendantEquip);
        MsgRouter.instance.AddMsgListener<MsgResponseAttendantEquipRefreshReplace>(OnMsgResponseAttendantEquipRefreshReplace);
        MsgRouter.instance.AddMsgListener<MsgResponseAttendantEquipInlayStone>(OnMsgResponseAttendantEquipInlayStone);
        MsgRouter.instance.AddMsgListener<MsgResponseBatchComposeAttendantEquip>(OnMsgResponseBatchComposeAttendantEquip);
        MsgRouter.instance.AddMsgListener<MsgRespSetAttendantFightState>(MsgRespSetAttendantFightStateHander);
        MsgRouter.instance.AddMsgListener<MsgRespUnlockAttendant>(MsgRespUnlockAttendantHander);
        MsgRouter.instance.AddMsgListener<MsgRespSetAttendantFormationPos>(MsgRespSetAttendantFormationPosHander);
        EventManager.Regist(EventEnum.selfPlayerCreated, OnSelfPlayerCreated);
    }

    void OnSelfPlayerCreated(object obj)
    {
        lastLv = RoleControl.SelfData._level;
    }

    void OnLevelChange(object obj)
    {
       
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        canGetPartner.Clear();
        ClearEquipData();
    }

    /// <summary>
    /// Each info object gets OnDestroy before its dictionary is cleared. Pending UIDs and the batch
    /// timer are dropped too, so no stale update fires after a role change.
    /// </summary>
    void ClearEquipData()
    {
        if (_partnerDict.Count > 0)
        {
            foreach (PartnerInfo item in _partnerDict.Values)
            {
                item.OnDestroy();
            }
            _partnerDict.Clear();
        }
        if (_equipDict.Count > 0)
        {
            foreach (ItemPartnerEquipInfo item in _equipDict.Values)
            {
                item.OnDestroy();
            }
            _equipDict.Clear();
        }
        PartnerInfo.ClearEquipTick();

        _uids.Clear();
        DelTick();

    }

    void OnMyPartnerChange(object obj)
    {
       
    }

    #endregion

    public PartnerInfo GetPartnerInfo(int partnerid)
    {
        PartnerInfo result = null;
        _partnerDict.TryGetValue(partnerid, out result);
        return result;
    }

    public ItemPartnerEquipInfo GetEquip(int uid)
    {
        ItemPartnerEquipInfo equip = null;
        _equipDict.TryGetValue(uid, out equip);
        return equip;
    }

    private void RegisterEquip(ItemPartnerEquipInfo equip)
    {
        _equipDict[equip.uid] = equip;
        
    }
    private void UnRegisterEquip(ItemPartnerEquipInfo equip)
    {
        _equipDict.Remove(equip.uid);
    }


    /// <summary>
    /// Batches equip updates: each UID is queued once, and a single 0.1-second timer starts only
    /// when none is pending. For example, updates for UIDs 5, 7 and 5 within that window raise two
    /// PartnerEquipUpdate events, one for 5 and one for 7.
    /// </summary>
    void OnEquipInfoUpdate(object obj)
    {
        int uid = (int)obj;
        ItemPartnerEquipInfo equip = null;
        if (_equipDict.TryGetValue(uid, out equip))
        {
            equip.uid = uid;
        }
        if(!_uids.Contains(uid))
        {
            _uids.Add(uid);
        }
        if (_tick > 0)
        {
            return;
        }
        _tick = TimerManager.Regist(0.1f, OnTick);
    }

  
    /// <summary>
    /// Timer ID for the pending batch; 0 means none is pending, which OnEquipInfoUpdate and DelTick
    /// rely on.
    /// </summary>
    int _tick = 0;

    private void OnTick(int id)
    {
        // Reset first so that updates arriving after this tick start a new timer.
        _tick = 0;
        if (_uids.Count > 0)
        {
            for (int i = 0; i < _uids.Count; i++)
            {
                EventManager.Send(EventEnum.PartnerEquipUpdate, _uids[i]);
            }
            _uids.Clear();
        }
    }
     void DelTick()
    {
        if (_tick > 0)
        {
            TimerManager.UnRegist(_tick);
            _tick = 0;
        }
    }

    /// <summary>
    /// Sets or clears the main UI red point for the partner window; the check is skipped entirely
    /// while that window is open.
    /// </summary>
    void CheckPartnerEquipForgeTip()
    {
        if (ViewManager.Get<WndPartner>().IsVisible)
            return;
        bool isForge = false;
        if (_partnerDict != null)
        {
            // Levels are compared in bands of ten. At player level 47 the band is 4, so equip of
            // level 35 (band 3) raises the red point, while equip of level 40 does not.
            int m_careerlevel = RoleControl.SelfData.SyncData.player.level / 10;
            foreach (var item in _partnerDict)
            {
                PartnerInfo part = item.Value;
                // Only partners currently in fight state are checked.
                if (!IsHasFightState(part.ID))
                    continue;
                Dictionary<int, ItemPartnerEquipInfo>.Enumerator equip = part.EquipDict.GetEnumerator();
                while (equip.MoveNext())
                {
                    ItemPartnerEquipInfo iter = equip.Current.Value;
                    if (iter.template.Level / 10 < m_careerlevel)
                    {
                        isForge = true;
                    }
                }
            }
        }

        if (isForge)
        {
            EventManager.Send(EventEnum.OnUpdateMainUIRedPoint, "WndPartner");
        }else
        {
            EventManager.Send(EventEnum.OnRemoveMainUIRedPoint, "WndPartner");
        }
    }
}
