/*
 * Client-side mail model: owns one MailItemInfoList and sends mail requests. Once the player is
 * created, it requests the full list; after a relogin it clears the stored mails. Each
 * MsgMailListResponse is routed by its op code to the matching list method. The request methods
 * below only send messages and do not change local state.
 */
using System.Collections.Generic;
using UnityEngine;
using ProtoBuf;
using ProtoBuf.Net;
using game_common.net_msg;

public class MailModel : ModelBase
{
    /// <summary>
    /// Created in Init; must not be used before Init has run.
    /// </summary>
    public MailItemInfoList mailItemInfoLit;
    public override void Init()
    {
        base.Init();
        mailItemInfoLit = new MailItemInfoList();
        EventManager.Regist(EventEnum.selfPlayerCreated, OnSendRequest);
        EventManager.Regist(EventEnum.OnRelogin, onClearData);
        MsgRouter.instance.AddMsgListener<MsgMailListResponse>(OnMsgMailListResponse);
    }

    void onClearData(object obj)
    {
        ClearOnChangeRole();
    }

    /// <summary>
    /// Empties both dictionaries in place, so the list object itself stays valid for holders of
    /// mailItemInfoLit.
    /// </summary>
    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        mailItemInfoLit.mailItemInfoList.Clear();
        mailItemInfoLit.notReadMailInfoList.Clear();
    }



    private void OnSendRequest(object data)
    {
        OnMsgMailListRequest();
    }

    public void OnMsgMailListRequest()
    {
        MsgMailListRequest req = new MsgMailListRequest();
        NetManager.SendMsg(req);
    }

    //emMailOpType  MAIL_OP_TYPE_UPDATE (1) | MAIL_OP_TYPE_CREATE_PLAYER (0) | MAIL_OP_TYPE_ADD (2) | MAIL_OP_TYPE_DEL (3), 
    //mails有UpdateMailItemInfoList,AddMailItemInfoList,RemoveMailItemInfoList
    private void OnMsgMailListResponse(Msg kmsg, BaseConnector connector)
    {
        MsgMailListResponse rep = (kmsg as MsgMailListResponse);
        int opType = rep.op;
        List<MailStruct> mails = rep.mails;
        // Op codes map to list methods: create-player rebuilds the list, update merges changes,
        // add inserts new mails and del removes them. Any other op is ignored.
        switch (opType)
        {
            case (int)emMailOpType.MAIL_OP_TYPE_CREATE_PLAYER:
                {
                    mailItemInfoLit.InitOrOverMailItemInfoList(mails);
                }
                break;
            case (int)emMailOpType.MAIL_OP_TYPE_UPDATE:
                {
                    mailItemInfoLit.UpdateMailItemInfoList(mails);
                }
                break;
            case (int)emMailOpType.MAIL_OP_TYPE_ADD:
                {
                    mailItemInfoLit.AddMailItemInfoList(mails);
                }
                break;
            case (int)emMailOpType.MAIL_OP_TYPE_DEL:
                {
                    mailItemInfoLit.RemoveMailItemInfoList(mails);
                }
                break;
            default:
                break;
        }
    }
    
    /// <summary>
    /// The uid is sent as the request's mailid field.
    /// </summary>
    public void OnMsgReadMailRequest(int uid)
    {
        MsgReadMailRequest req = new MsgReadMailRequest();
        req.mailid = uid;
        NetManager.SendMsg(req);
    }

    public void OnMsgGetAttachRequest(int mailId)
    {
        MsgGetAttachRequest req = new MsgGetAttachRequest();
        req.mailid = mailId;
        NetManager.SendMsg(req);
    }

    public void OnMsgGetMailAttachOneKeyRequest()
    {
        MsgGetMailAttachOneKeyRequest req = new MsgGetMailAttachOneKeyRequest();
        NetManager.SendMsg(req);
    }

    public void OnMsgDelMailOneKeyRequest()
    {
        MsgDelMailOneKeyRequest req = new MsgDelMailOneKeyRequest();
        NetManager.SendMsg(req);
    }
}
