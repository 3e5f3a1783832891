/// <summary>
/// 抢答
/// </summary>

using game_common.net_msg;
using ProtoBuf;
using ProtoBuf.Net;
/// <summary>
/// Fills its state from server broadcasts. A question broadcast opens answering and stores
/// answer_uid and question_id, and ReqAnswerRequest sends that stored uid back.
/// </summary>
public class WorldAnswerModel : ModelBase
{   
    bool _isOpen = false;
    public string uid;
    public int answerID;

    // MsgBrocastWorldAnswerSettlement
    MsgBrocastWorldAnswerSettlement _resultMsg;

    public override void Init()
    {
        MsgRouter.instance.AddMsgListener<MsgBrocastWorldAnswer>(OnMsgBrocastWorldAnswer);
        MsgRouter.instance.AddMsgListener<MsgBrocastWorldAnswerSettlement>(OnMsgBrocastWorldAnswerSettlement);
    }

    public override void ClearOnChangeRole()
    {
        _isOpen = false;
        _resultMsg = null;
    }

    public bool isOpen
    {
        get
        {
            return _isOpen;
        }
    }


    /// <summary>
    /// Any broadcast sets the model open. Only ClearOnChangeRole closes it again.
    /// </summary>
    void OnMsgBrocastWorldAnswer(Msg m, BaseConnector connector)
    {
        MsgBrocastWorldAnswer msg = m as MsgBrocastWorldAnswer;
        _isOpen = true;
        uid = msg.answer_uid;
        answerID = msg.question_id;
    }

    /// <summary>
    /// 正确答案
    /// </summary>
    public void ReqAnswerRequest()
    {
        if (!_isOpen)
        {
            // Before any broadcast, or after a role change, tip 1000075 is shown and nothing is
            // sent.
            QuickTips.ShowMsg(LanguageManager.GetWord(1000075));
            return;
        }
        MsgWorldAnswerRequest msg = new MsgWorldAnswerRequest();
        msg.answer_uid = uid;
        // The option is always sent as 0. Only the stored answer_uid changes between requests.
        msg.option_id = 0;

        NetManager.SendMsg(msg); 
    }

    void OnMsgBrocastWorldAnswerSettlement(Msg m, BaseConnector connector)
    {
        // Keeps the latest settlement message. ClearOnChangeRole drops it.
        _resultMsg = m as MsgBrocastWorldAnswerSettlement;
    }

}
