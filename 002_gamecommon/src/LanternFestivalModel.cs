/*
 * Sends lantern festival info and answer requests to the server and hands each matching response
 * to the lantern festival window. Init must run first so that both response listeners are
 * registered. The model keeps no state of its own.
 */
using UnityEngine;
using ProtoBuf.Net;
using game_common.net_msg;

public class LanternFestivalModel : ModelBase {
    public override void Init()
    {
        base.Init();
        MsgRouter.instance.AddMsgListener<MsgResponseLanternInfo>(RecLanternInfo);
        MsgRouter.instance.AddMsgListener<MsgResponseLanternAnswer>(ReceLanternAnswer);
    }

    public void ReqLanternInfo()
    { 
        MsgRequestLanternInfo req = new MsgRequestLanternInfo();
        NetManager.SendMsg(req);
    }

    /// <summary>
    /// The three arguments go into the request as they are, with no check made here.
    /// </summary>
    public void ReqLanternAnswer(int index,int questionId,int answerIndex)
    {
        var msg = new MsgRequestLanternAnswer();
        msg.index = index;
        msg.question_id = questionId;
        msg.answer_index = answerIndex;
        NetManager.SendMsg(msg);
    }




    /// <summary>
    /// Both handlers pass the cast message straight to the window without a null check.
    /// </summary>
    private void RecLanternInfo(Msg m, BaseConnector connector)
    {
       MsgResponseLanternInfo  msg = m as MsgResponseLanternInfo;
       ViewManager.Get<WndLanternFestival>().ShowViewFormMsg(msg);
    }

    private void ReceLanternAnswer(Msg m,BaseConnector connector)
    {
        MsgResponseLanternAnswer msg = m as MsgResponseLanternAnswer;
        ViewManager.Get<WndLanternFestival>().UpdateAnswerState(msg);
    }
}
