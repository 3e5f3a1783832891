/*
 * Keeps the client-side magic weapon model in step with the server. Requests go out through
 * NetManager.SendMsg, and the three registered response handlers copy the reply fields into the
 * shared MagicWeaponModel. Each handler then raises an EventManager event so views can redraw.
 * When the own player is created, two handlers run on the same event: one asks the server for the
 * full weapon info, and the other hooks the player's synced refines map so its changes reach the
 * model.
 */
using UnityEngine;
using game_common.net_msg;
using ProtoBuf.Net;

public class MagicWeaponControl : ControlBase
{
    /// <summary>
    /// Fetched from ModelManager in Init and shared by every handler below.
    /// </summary>
    private MagicWeaponModel _magicWeaponModel;

    public override void Init()
    {
        base.Init();
        // RegistListener runs before the model is fetched, and it adds a second selfPlayerCreated
        // handler (Setup) beside the one registered below. Player creation therefore both requests
        // weapon info and hooks the refines map.
        RegistListener();

        _magicWeaponModel = ModelManager.Get<MagicWeaponModel>();

        EventManager.Regist(EventEnum.selfPlayerCreated, SelfPlayerCreated);
    }

    public override void Update()
    {
    }

    public override void ClearOnChangeRole()
    {
    }

    public void Setup(object obj)
    {
        RequestMagicWeaponInfo();
    }

    public void RegistListener()
    {
        // These handlers cast with `as` and read fields straight away, so each listener must only
        // ever receive its own message type.
        MsgRouter.instance.AddMsgListener<MsgRespTrumpInfo>(OnResopnMagicWeaponInfo);
        MsgRouter.instance.AddMsgListener<MsgTrumpRespChanger>(OnResopnChangerUp);
        MsgRouter.instance.AddMsgListener<MsgRespUsingTrumpId>(OnRequestUsingMagicWeapon);

        EventManager.Regist(EventEnum.selfPlayerCreated, Setup);
    }

    public void RequestMagicWeaponInfo()
    {
        MsgReqTrumpInfo req = new MsgReqTrumpInfo();
        NetManager.SendMsg(req);
    }

    /// <summary>
    /// Replaces level, exp, weapon id, display state and the changer list in one pass.
    /// OnMagicWeaponInfoUpdate is sent only after all five are set, so listeners never see a
    /// half-updated model.
    /// </summary>
    public void OnResopnMagicWeaponInfo(Msg msg, BaseConnector connector)
    {
        MsgRespTrumpInfo respond = msg as MsgRespTrumpInfo;

        _magicWeaponModel.SetLevel(respond.lv);
        _magicWeaponModel.SetExp(respond.exp);
        _magicWeaponModel.SetMagicWeaponId(respond.trump_id);
        _magicWeaponModel.SetState(respond.state);
        _magicWeaponModel.SetChangerList(respond.changer);

        EventManager.Send(EventEnum.OnMagicWeaponInfoUpdate);
    }

    //仙兽强化
    public void RequestStrengMagicWeapon(int id, int cnt)
    {
        // The item id and count go out as a MsgTrumpAddExp. No response listener for it is
        // registered in this class.
        MsgTrumpAddExp respond = new MsgTrumpAddExp()
        {
            item_id = id,
            num = cnt
        };
        NetManager.SendMsg(respond);
    }

    //法宝升阶
    public void RequestJewelryUp(int itemId, int count)
    {
        var msg = new MsgRequestRefine()
        {
            item_id = itemId,
            num = count,
        };
        NetManager.SendMsg(msg);
    }

    private void SelfPlayerCreated(object obj)
    {
        // Bails out if any link of the chain down to refines is still null. In that case no
        // callbacks are attached and the model is not seeded.
        if (RoleControl.MainRole.RoleBaseData == null
            || RoleControl.MainRole.RoleBaseData.SyncData == null
            || RoleControl.MainRole.RoleBaseData.SyncData.player.refines == null)
        {
            return;
        }

        //这里是要监控神物阶级的过期,直接把refines全部添加过去
        RoleControl.MainRole.RoleBaseData.SyncData.player.refines.AddOnAddCallBack(OnItemInfoChange);
        // Add, update and delete all go to the same handler, because it re-reads the whole map
        // rather than applying the single changed entry.
        RoleControl.MainRole.RoleBaseData.SyncData.player.refines.AddOnUpdateCallBack(OnItemInfoChange);
        RoleControl.MainRole.RoleBaseData.SyncData.player.refines.AddOnDelCallBack(OnItemInfoChange);
        // Seeds the model with what the map already holds, since the callbacks only fire on later
        // changes.
        OnItemInfoChange(null, null);
    }

    /// <summary>
    /// Ignores key and value and passes the full refines map read via RoleControl.SelfData to the
    /// model. The item-use event is sent even when that map is null.
    /// </summary>
    private void OnItemInfoChange(object key, object value)
    {
        var syncMap = RoleControl.SelfData.SyncData.player.refines;
        if (syncMap != null)
        {
            _magicWeaponModel.UpdateJewlryDynamicData(syncMap);
        }

        EventManager.Send(EventEnum.OnMagicWeaponItemUseUpdate);
    }

    //设置灵兽
    public void RequestChangerUp(int changer, int type)
    {
        MsgTrumpChangerUp req = new MsgTrumpChangerUp()
        {
            changer = changer,
            type = type,
        };
        NetManager.SendMsg(req);
    }

    public void OnResopnChangerUp(Msg msg, BaseConnector connector)
    {
        MsgTrumpRespChanger respond = msg as MsgTrumpRespChanger;

        // The response's changer field is stored as the struct's type, paired with its star, and
        // the model merges this single entry.
        ChangerStruct changerOld = new ChangerStruct();
        changerOld.type = respond.changer;
        changerOld.star = respond.star;
        _magicWeaponModel.UpdateChangerDynamicData(changerOld);

        EventManager.Send(EventEnum.OnMagicWeaponChangerUpdate);
    }

    //皇家特权-法宝一键升级
    public void RequestUsingMagicWeapon(int magicWeaponId, int leve, int changerId = 0, int type = 0)
    {
        // changerId and type default to 0 when the caller only sets weapon id and level.
        MsgUsingTrumpId req = new MsgUsingTrumpId()
        {
            trump_id = magicWeaponId,
            level = leve,
            changer = changerId,
            type = type,
        };
        NetManager.SendMsg(req);
    }

    public void OnRequestUsingMagicWeapon(Msg msg, BaseConnector connector)
    {
        MsgRespUsingTrumpId respond = msg as MsgRespUsingTrumpId;

        // Only the weapon id is taken from this reply, while level, exp and state stay as they
        // were. The same info-update event as a full refresh is then raised.
        _magicWeaponModel.SetMagicWeaponId(respond.trump_id);

        EventManager.Send(EventEnum.OnMagicWeaponInfoUpdate);
    }

    //显示仙兽开关
    public void RequestChangeHideShowState(int state)
    {
        MsgChangeTrumpState req = new MsgChangeTrumpState()
        {
            state = state
        };
        NetManager.SendMsg(req);
        // The model and UI switch to the new state right after sending, without waiting for a
        // server reply.
        _magicWeaponModel.SetState(state);

        EventManager.Send(EventEnum.OnMagicWeaponInfoUpdate);
    }
}
