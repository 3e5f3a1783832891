/*
 * Keeps the artifact model in step with the server. Init registers two message handlers and a
 * selfPlayerCreated listener, whose Setup requests the full artifact info. That reply overwrites
 * the model's level, skill, properties, passive skills, fight value, resource id and trans list,
 * then raises OnReceiveArtifactInfo. A property upgrade reply updates one property level and the
 * fight value, and the remaining methods only send requests.
 */
using UnityEngine;
using System.Collections.Generic;
using game_common.net_msg;

public class ArtifactControl : ControlBase {

    private ArtifactModel _artifactModel;


    public override void Init()
    {
        base.Init();
        RegistListener();
        _artifactModel = ModelManager.Get<ArtifactModel> ();
    }

    public override void Update()
    {
        
    }

    public override void ClearOnChangeRole()
    {
        
    }

    /// <summary>
    /// The event argument is unused; each selfPlayerCreated event triggers a fresh info request.
    /// </summary>
    public void Setup(object obj)
    {
        RequestArtifactInfo();
    }


    #region Request && ResopnArtifact && RegistListener

    public void RegistListener()
    {
        MsgRouter.instance.AddMsgListener<MsgGodWeaponInfoResponse>(ResopnAtrifactInfo);

        MsgRouter.instance.AddMsgListener<MsgGodWeaponPropUpResponse>(ResopnAtrifactUpProp);

        EventManager.Regist(EventEnum.selfPlayerCreated, Setup);
    }

    /// <summary>
    /// 请求神器信息
    /// </summary>
    public void RequestArtifactInfo()
    {
        MsgGodWeaponRequestInfo msg =  new MsgGodWeaponRequestInfo();
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// 接受神器信息
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="connector"></param>
    public void ResopnAtrifactInfo(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        // If the message is of another type, rev is null and the field reads below throw
        // NullReferenceException.
        MsgGodWeaponInfoResponse rev = msg as MsgGodWeaponInfoResponse;

        int lv = rev.lv; //神器等级

        int skill = rev.skill; //神器技能

        List<PropertyData> propList = rev.props;//神器属性

        List<GodPassiveSkill> passiveSkillList = rev.passive_skills;//神器被动技能

        int fightValue = rev.score;//战力

        // The reply's level is stored as the current section. The model is written before the
        // event is sent, so listeners read the new values.
        _artifactModel.CurArtifactSection = lv;
        _artifactModel.CurArtifactSkillId = skill;
        _artifactModel.CurArtifactPropList = propList;
        _artifactModel.CurArtifactPassiveSkillList = passiveSkillList;
        _artifactModel.CurFightValue = fightValue;
        _artifactModel.CurArtifactResId = rev.god_weapon_id;
        _artifactModel.CurArtifactTransList = rev.trans;

        EventManager.Send(EventEnum.OnReceiveArtifactInfo);
    }

    /// <summary>
    /// 请求升级属性
    /// </summary>
    public void RequestArtifactUpProp(int propType)
    {
        NetManager.SendMsg(new MsgGodWeaponPropUpRequest() { type = propType });
    }

    /// <summary>
    /// 接受升级属性信息
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="connector"></param>
    public void ResopnAtrifactUpProp(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        MsgGodWeaponPropUpResponse rev = msg as MsgGodWeaponPropUpResponse;

        int type = rev.type;
        int lv = rev.lv;//属性等级

        int fightValue = rev.score;//战力

        // Listeners of OnReceiveArtifactUpProp get an object array holding the property type at
        // index 0 and its new level at index 1.
        _artifactModel.SetPropLvById(type, lv);
        _artifactModel.CurFightValue = fightValue;

        EventManager.Send(EventEnum.OnReceiveArtifactUpProp, new object[]{ type, lv});
    }

    /// <summary>
    /// 请求升级神器
    /// </summary>
    public void RequestArtifactUpLv()
    {
        MsgGodWeaponLvUp msg = new MsgGodWeaponLvUp();
        NetManager.SendMsg(msg);
    }

    /// <summary>
    ///请求一键强化属性
    /// </summary>
    public void RequestAutoUpgradeUp()
    {
        MsgGodWeaponPropAutoUp msg = new MsgGodWeaponPropAutoUp();
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// 玩家请求切换神器等阶
    /// </summary>
    /// <param name="level"></param>
    public void RequestChangeArtifact(int level)
    {
        // The level is cast to uint, so a negative value wraps; for example, -1 is sent as
        // 4294967295.
        NetManager.SendMsg(new MsgChangeGodWeaponId() { lv = (uint)level });
    }
    #endregion

    #region Trans

    public void RequestTrans(int transId)
    {
        // RequestTrans sends the id in the god_weapon_id field and RequestChangeTrans sends it in
        // trans_id. Neither method checks the id locally.
        NetManager.SendMsg(new MsgRequestGodWeaponTrans() { god_weapon_id = transId });
    }

    public void RequestChangeTrans(int transId)
    {
        NetManager.SendMsg(new MsgRequestChangeTrans() { trans_id = transId });
    }
    #endregion
}
