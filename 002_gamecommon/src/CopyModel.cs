/*
 * Holds the copy categories built from configs, the chaotic-area tip state and the latest exp-PVE
 * dungeon info, and answers can-do and red-point queries over all copies. Dungeon-id changes
 * decide whether WndChaoticTip shows. This includes the dungeon id re-sent when the self player is
 * created inside a dungeon. _isShow carries that request until the loading window hides.
 * Chaos-area item gains are forwarded as events, and inspire requests are sent to the server.
 */
using System.Collections.Generic;
using ProtoBuf.Net;
using game_common.net_msg;
using UnityEngine;
using BRIBETEC.Linq;


public class CopyModel : ModelBase
{
    public List<CopyClassVo> CopyClassVoList;
    public MsgResponseExpPveDungeonInfo CopyMonsterWaveDungeonInfo;
    public CopyModel()
    {
    }

    public override void Init()
    {
        base.Init();
        InitCopyClass();
        RegistEvents();
    }

    #region API

    private void InitCopyClass()
    {
        var list = Linq.Cast<ConfigDungeoncopy>(ConfigManager.GetConfigs<ConfigDungeoncopy>()).ToList();
        int maxNum = list.Max(v => v.BigSort);
        // Configs are grouped by BigSort from 0 to the largest value, and every index in that
        // range needs at least one config. For example, BigSort values 0, 1 and 3 leave index 2
        // empty, and CopyClassVo throws.
        CopyClassVoList = new List<CopyClassVo>(maxNum + 1);
        for (int i = 0; i <= maxNum; i++)
        {
            // Copied into a local so each Where lambda captures its own index.
            int index = i;
            CopyClassVoList.Add(new CopyClassVo(list.Where(v => v.BigSort == index).ToList()));
        }
    }

    public bool AnyCopyCanDo()
    {
        return CopyClassVoList.Any(v => v.AnyCopyCanDo());
    }

    public bool AnyCopyCanShowRedPoint()
    {
        return CopyClassVoList.Any(v => v.AnyCopyCanShowRed());
    }

    public bool HasNoticeCopyVipBuy(int id)
    {
        return _noticedActivitySet.Contains(id);
    }

    public void NoticeCopyVipBuy(int id)
    {
        _noticedActivitySet.Add(id);
    }
    
    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        _isShow = false;
    }

    #endregion

    #region 事件处理

    private void RegistEvents()
    {
        EventManager.Regist(EventEnum.onSceneLoaded, UpdateIsCanShow);
        EventManager.Regist(EventEnum.onWndLoadingHide, ListenLoadingHide);
        EventManager.Regist(EventEnum.selfPlayerCreated, ListenSelfPalyerCreated);
        EventManager.Regist(EventEnum.OnDungeonIdChange,OndungeChangeHander);
        MsgRouter.instance.AddMsgListener<MsgResponseExpPveDungeonInfo>(ListenPveDungeonInfo);
        MsgRouter.instance.AddMsgListener<MsgAddItemRep>(ListenAddExpRep);
    }

    public void ReqDungeonInspire(int type)
    {
        var msg = new MsgRequestAddExpPveDungeonInspire();
        msg.inspire_type = type;
        NetManager.SendMsg(msg);
    }

    public void ReqDungeonAutoInspire(int type)
    {
        var msg = new MsgRequestAddExpPveDungeonInspireAuto();
        msg.inspire_type = type;
        NetManager.SendMsg(msg);
    }


    private void CheckChaoticArea(bool isShow)
    {
        // The tip shows only after a scene has loaded, when it is requested, and while the loading
        // window is hidden; otherwise the tip is hidden.
        if (_isCanShow && isShow!= false && !ViewManager.Get<WndLoading>().IsVisible)
        {
            _isShow = false;
            UIManager.Instance.ShowWnd<WndChaoticTip>();
        }else
        {
            UIManager.Instance.HideWnd<WndChaoticTip>();
        }
        // The request is kept so ListenLoadingHide can apply it again once the loading window
        // closes.
        _isShow = isShow;
    }

    public void CheckAutoInspire()
    {
        if (SettingModel.IsAutoInspireSilver)
        {
            ReqDungeonAutoInspire(1);// 1:银币 2:元宝
        }

        if (SettingModel.IsAutoInspireYuanbao)
        {
            ReqDungeonAutoInspire(2);// 1:银币 2:元宝
        }
    }
    private void OndungeChangeHander(object obj)
    {
        // The event payload must be a boxed int dungeon id.
        int id = (int)obj;

        ConfigDungeonconfig dcfg = ConfigManager.GetConfig<ConfigDungeonconfig>(id);
        if (dcfg != null)
        {
            // Only AngryExp dungeons request the tip, and an unknown id hides it.
            CheckChaoticArea(dcfg.DungeonType == (int)DungeonType.AngryExp);
        }
        else
        {
            CheckChaoticArea(false);
        }
    }

    private bool _isShow = false;
    private bool _isCanShow = false;
    private readonly HashSet<int> _noticedActivitySet = new HashSet<int>();
    private void UpdateIsCanShow(object obj)
    {
        // Stays true once set; nothing here resets it, including ClearOnChangeRole.
        _isCanShow = true;
    }

    private void ListenSelfPalyerCreated(object obj)
    {
        int dungeId = RoleControl.SelfData.dungonId;
        if (dungeId > 0)
        {
            // Re-sending the dungeon id lets dungeon-change listeners react when a role is created
            // already inside a dungeon.
            EventManager.Send(EventEnum.OnDungeonIdChange,dungeId);
        }
    }

    private void ListenLoadingHide(object obj)
    {
        CheckChaoticArea(_isShow);
    }

    private void ListenPveDungeonInfo(Msg m, BaseConnector connector)
    {
        CopyMonsterWaveDungeonInfo = (MsgResponseExpPveDungeonInfo) m;
        // The event carries no payload, so listeners read CopyMonsterWaveDungeonInfo.
        EventManager.Send(EventEnum.OnDungeChaoticInfoChange, null);
    }
    private void ListenAddExpRep(Msg m, BaseConnector connector)
    {
        MsgAddItemRep info = (MsgAddItemRep) m;
        // Only item gains with the chaos-area reason are forwarded, with the whole message as the
        // payload.
        if (info.log_type == (int)G_ITEM_ADD_REASON.ITEM_CHAOS_AREA_ADD)
            EventManager.Send(EventEnum.OnDungeChaoticExpUpdate, m);
    }
    #endregion
}
