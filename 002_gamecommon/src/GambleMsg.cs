/*
 * Sends draw requests to the server and handles the matching responses. Each Req method builds one
 * request message and hands it to NetManager.SendMsg. The listeners registered in Init store
 * record lists and draw counts in the shared GambleModel, then raise an event with a null payload,
 * so subscribers re-read the model. Draw results are not stored; the response itself travels as
 * the event payload. Init must run before any of these responses arrive.
 */
using ProtoBuf.Net;
using game_common.net_msg;
using game_common;

public class GambleMsg : ModelBase 
{

    /// <summary>
    /// Fetched once in Init; the record and count listeners write into this model, and panels read
    /// from it.
    /// </summary>
    private GambleModel _gambleModel;
    
    public override void Init()
    {
        base.Init();
        // Assigned before the listeners are registered, because three of the four listeners use
        // it.
        _gambleModel = ModelManager.Get<GambleModel>();
        RegistEvents();
    }
    

    private void RegistEvents()
    {
        MsgRouter.instance.AddMsgListener<MsgResponsePlayerDraw>(ListenGambleResult);
        MsgRouter.instance.AddMsgListener<MsgResponsePlayerDrawRecord>(ListenPlayerDrawRecord);
        MsgRouter.instance.AddMsgListener<MsgResponseServerRecord>(ListenServerGambleRecord);
        MsgRouter.instance.AddMsgListener<MsgResponsePlayerDrawCnt>(ListenGambleCntUpdate);
    }

    public void ReqGamble(int id, int times)
    {
        MsgRequestPlayerDraw msg = new MsgRequestPlayerDraw();
        msg.draw_id = id;
        msg.times = times;
        NetManager.SendMsg(msg);
    }

    private void ListenGambleResult(Msg msg, BaseConnector connector)
    {
        MsgResponsePlayerDraw realMsg = msg as MsgResponsePlayerDraw;
        // The result is forwarded as the event payload, so subscribers read it from the event
        // rather than from the model.
        EventManager.Send(EventEnum.OnGambleResult, realMsg);
    }

    public void ReqGetItemFromStorage(int index)
    {
        MsgRequestAddOneItemToBag msg = new MsgRequestAddOneItemToBag();
        msg.index = index;
        NetManager.SendMsg(msg);
    }
    
    public void ReqGetAllItemInStorage()
    {
        NetManager.SendMsg(new MsgRequestAddAllItemToBag());
    }

    public void ReqChangeAutoBuyDrawKeyState()
    {
        NetManager.SendMsg(new MsgRequestChangeAutoBuyDrawKeyState());
    }
    
    public void ReqPlayerDrawRecord(int drawId)
    {
        NetManager.SendMsg(new MsgRequestPlayerDrawRecord { draw_id = drawId });
    }
    
    private void ListenPlayerDrawRecord(Msg msg, BaseConnector connector)
    {
        MsgResponsePlayerDrawRecord realMsg = msg as MsgResponsePlayerDrawRecord;
        // Records are keyed by the draw_id in the response, not by the id that was requested.
        _gambleModel.PersonRecordHelper.UpdatePersonRecordList(realMsg.draw_id, realMsg.record_list);
        EventManager.Send(EventEnum.OnGamblePersonRecordUpdate, null);
    }

    public void ReqServerGambleRecord(int drawid)
    {
        NetManager.SendMsg(new MsgRequestServerRecord { draw_id = drawid });
    }
    
    private void ListenServerGambleRecord(Msg msg, BaseConnector connector)
    {
        MsgResponseServerRecord realMsg = msg as MsgResponseServerRecord;
        _gambleModel.ServerRecordHelper.UpdateServerRecordList(realMsg.draw_id, realMsg.record_list);
        EventManager.Send(EventEnum.OnGambleServerRecordUpdate, null);
    }
    
    public void ReqGambleCnt(int id)
    {
        NetManager.SendMsg(new MsgRequestPlayerDrawCnt{ draw_id = id});
    }
    
    private void ListenGambleCntUpdate(Msg msg, BaseConnector connector)
    {
        MsgResponsePlayerDrawCnt realMsg = msg as MsgResponsePlayerDrawCnt;
        // The count is stored per draw id before the event fires, so handlers see the new value.
        _gambleModel.SetGambleCnt(realMsg.draw_id, realMsg.draw_cnt);
        EventManager.Send(EventEnum.OnGambleCntUpdate, null);
    }
}
