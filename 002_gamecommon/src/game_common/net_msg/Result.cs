namespace game_common
{
    namespace net_msg
    {
        /// <summary>
        /// result of a help answer (MsgFuncChatGetTaskInfoResponse, MsgResponseHelpOtherFinishTask).
        /// </summary>
        public enum Result
        {
            Success = 0,
            Fail = 1,
        }
    }
}
