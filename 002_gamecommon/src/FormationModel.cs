/*
 * Client model for formations: Init hooks server replies and bag events, the Req methods build
 * request messages and send them through NetManager, and replies are passed on as the team's
 * formation id, as events or as an upgrade effect. Bag changes and red-point state requests both
 * end in OnBagUpdate, which rebroadcasts two refresh events. Init must run before replies arrive,
 * and it also creates formationRedPoint.
 */
using game_common.net_msg;
using ProtoBuf.Net;
using UnityEngine;

public class FormationModel : ModelBase
{
    public FormationRedPoint formationRedPoint;

    public override void Init()
    {
        base.Init();
        MsgRouter.instance.AddMsgListener<MsgFormationIdResponse>(ReceiveFormationId);
        MsgRouter.instance.AddMsgListener<MsgResponseTeamFormationInfo>(ReceiveTeamFormationInfo);
        MsgRouter.instance.AddMsgListener<MsgResponseUpgradeFormationLevel>(ReceiveUpgradeFormationLevel);
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
        EventManager.Regist(EventEnum.OnSetTeamFormationRedPointState, OnBagUpdate);
        formationRedPoint = new FormationRedPoint();
    }
    
    public void ReqMsgTeamMovePosRequest(int fromIndex, int toIndex)
    {
        var msg = new MsgTeamMovePosRequest();
        msg.fromindex = fromIndex;
        msg.toindex = toIndex;
        NetManager.SendMsg(msg);
    }

    public void ReqMsgTeamSetFormationRequest(int formationId)
    {
        var msg = new MsgRequestSetFormation();
        msg.formation_id = formationId;
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// Uses an item on formation id. If that formation is already open, the item is spent as
    /// experience on it, or on the formation in use for TeamWork; otherwise a tip names the first
    /// unmet rule: career, then level, then a generic message. In every case but the TeamWork early
    /// return, the open request with id and itemId is sent afterwards.
    /// </summary>
    public void ReqFormaitonOpen(int id, int itemId)
    {
        var levelData = RoleControl.SelfData.SyncData.career;
        var leve = RoleControl.SelfData.SyncData.player.level;
        var fontConfigData = ConfigManager.GetConfig<ConfigFormationconfig>(id);
        var formationData = RoleControl.SelfData.SyncData.player.formation_data;
        SyncMap formationList = null;
        if (formationData != null)
            formationList = formationData.formationlist;

        // formationList stays null when formation_data is null, and formationDataVO is then null
        // as well.
        FormaitonStruct formationDataVO = formationList != null ? formationList.GetValue(id) as FormaitonStruct : null;
        if (formationDataVO != null && formationDataVO.isopen == 1)
        {
            //先判断是否已解锁，解锁后进行时间加速
            int _cid = id;
            if(id == (int)FormationVo.FormationType.TeamWork)
            {
                var config = ViewManager.Get<WndFormation>().typeSelectItem;
                // TeamWork redirects the item to the formation the player uses, e.g.
                // using_formation_id 5 sends the experience to 5; if TeamWork itself is in use,
                // only a tip shows and nothing is sent.
                _cid = RoleControl.SelfData.SyncData.player.formation_data.using_formation_id;
                if (_cid == (int)FormationVo.FormationType.TeamWork)
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000839));
                    return;
                }
            }
            var bagModel = ModelManager.Get<BagModel>();
            var itemRoom = bagModel.GetRoom(ModelConst.Room_Type_Bag);
            var _item = new FormationAddExpUseItem();
            _item.item_id = itemId;
            _item.num = 1;
            // Sends one unit of the item from the bag slot holding it.
            _item.index = itemRoom.GetItemByItemID((uint)itemId).slot;
            var useList = new System.Collections.Generic.List<FormationAddExpUseItem>();
            useList.Add(_item);
            ReqUpgradeFormationExp(_cid, useList);

            // Item 11011 shows 120 in the tip, any other item 1000.
            int openTimeAdd = itemId == 11011 ? 120 : 1000; //初级加速数1000，中级加速数120
            QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000840), openTimeAdd));
        }
        else if (fontConfigData.Career != 0 && levelData != fontConfigData.Career)
        {
            // Career 0 in the config places no career limit.
            QuickTips.ShowMsg(LanguageManager.GetWord(1000841));
        }
        else if (leve < fontConfigData.OpenLevel)
        {
            QuickTips.ShowMsg(string.Concat(LanguageManager.GetWord(1000842), fontConfigData.OpenLevel, LanguageManager.GetWord(1000285)));
        }
        else
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000843));
        }
        var msg = new MsgRequestOpenFormaiton()
        {
            formation_id = id,
            item_id = itemId
        };
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// Sends the list of bag items to spend as experience on formation id.
    /// </summary>
    public void ReqUpgradeFormationExp(int id, System.Collections.Generic.List<FormationAddExpUseItem> useList)
    {
        var msg = new MsgRequestUpgradeFormationExp()
        {
            formation_id = id,
            use_list = useList
        };
        NetManager.SendMsg(msg);
    }

    void OnLoadingEnd(object obj)
    {
        if (SceneControl.IsInBattleScene)
        {
            var msg = new MsgRequestTeamFormationInfo();
            NetManager.SendMsg(msg);
        }
    }

    /// <summary>
    /// Stores the server's formation id on TeamModel before announcing the change, so listeners
    /// read the new value.
    /// </summary>
    void ReceiveFormationId(Msg msg, BaseConnector connector)
    {
        var msgData = msg as MsgFormationIdResponse;
        ModelManager.Get<TeamModel>().formationId = msgData.formation_id;
        EventManager.Send(EventEnum.OnFormationIdChange, null);
    }

    void ReceiveTeamFormationInfo(Msg msg, BaseConnector connector)
    {
        var msgData = msg as MsgResponseTeamFormationInfo;
        EventManager.Send(EventEnum.OnFormationInfo, msgData);
    }

    void ReceiveUpgradeFormationLevel(Msg msg, BaseConnector connector)
    {
        var msgData = msg as MsgResponseUpgradeFormationLevel;
        // On a level-up the effect plays; its load callback clears WndEffect's callback and starts
        // a 5-second timer that unregisters itself, destroys the effect and hides WndEffect. The
        // result event is sent either way.
        if (msgData.is_upgrade == 1)
        {
            //显示升级特效
            UIManager.Instance.GetWndIntance<WndEffect>().ShowEffect("sfx/prefabs/ui_shengji_01", go => {
                UIManager.Instance.GetWndIntance<WndEffect>().ClearShowEffectdBack();
                //5秒后销毁特效节点
                TimerManager.Regist(5, index => {
                    TimerManager.UnRegist(index);
                    UnityEngine.Object.Destroy(go);
                    UIManager.Instance.HideWnd<WndEffect>();
                });
            });
        }
        else
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000844));
        }
        EventManager.Send(EventEnum.OnFormationLevupResult, msgData);
    }

    void OnBagUpdate(object obj)
    {
        EventManager.Send(EventEnum.OnTeamFormationRedPointChange, null);
        EventManager.Send(EventEnum.OnTeamApplyListAdd, null);
    }

}
