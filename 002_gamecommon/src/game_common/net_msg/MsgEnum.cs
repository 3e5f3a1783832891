namespace game_common
{
    namespace net_msg
    {
        /// <summary>
        /// Kinds of function chat message (FuncChatData.msgtype, the msgtype of the help requests
        /// and answers); the values are those of FuncChatDataConst.
        /// </summary>
        public enum MsgEnum
        {
            TaskHelp_MsgType = FuncChatDataConst.TaskHelp,
            ShipHelp_MsgType = FuncChatDataConst.Ship,
            TransactionHelpType = FuncChatDataConst.Transaction,
            ThreeRewardTask_MsgType = FuncChatDataConst.ThreeReward,
            FriendAnswerType_MsgType = FuncChatDataConst.AnswerHelp,
            FriendAnswerProblemType_MsgType = FuncChatDataConst.AnswerHelpReply,
        }
    }
}
