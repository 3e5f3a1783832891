/*
 * Routes each task-info reply to the handler registered for its help type. A lazily created
 * singleton fills a map from message type to handler once, in its constructor. HelpHandler looks
 * up info.helpType and silently ignores types with no entry.
 */
using System.Collections.Generic;

public class TaskHelpManager
{
    static TaskHelpManager _instance;

    public static TaskHelpManager Instance
    {
        get
        {
            if (_instance == null)
                _instance = new TaskHelpManager();
            return _instance;
        }
    }

    private Dictionary<int, BaseHelp> _taskHelpDic = new Dictionary<int, BaseHelp>();

    /// <summary>
    /// Each type key may be added only once, because a duplicate key would make Dictionary.Add
    /// throw during construction.
    /// </summary>
    public TaskHelpManager()
    {
        _taskHelpDic.Add((int)game_common.net_msg.MsgEnum.TaskHelp_MsgType, new TaskHelp());
        _taskHelpDic.Add((int)game_common.net_msg.MsgEnum.ShipHelp_MsgType, new ShipHelp());
        _taskHelpDic.Add((int)game_common.net_msg.MsgEnum.TransactionHelpType, new TranscationHelp());
        _taskHelpDic.Add((int)game_common.net_msg.MsgEnum.ThreeRewardTask_MsgType, new ThreeRewardTaskHelp());
        
        //好友问答玩法
        _taskHelpDic.Add((int)game_common.net_msg.MsgEnum.FriendAnswerType_MsgType, new AnswerHelp());
        _taskHelpDic.Add((int)game_common.net_msg.MsgEnum.FriendAnswerProblemType_MsgType, new AnswerHelpReply());
    }

    public void HelpHandler(TaskHelpInfo info)
    {
        if (_taskHelpDic.ContainsKey(info.helpType))
        {
            _taskHelpDic[info.helpType].Handler(info);
        }
    }

}
