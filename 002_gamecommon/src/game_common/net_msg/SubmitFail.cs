namespace game_common
{
    namespace net_msg
    {
        /// <summary>
        /// reason of a failed help answer (MsgFuncChatGetTaskInfoResponse with Result.Fail).
        /// </summary>
        public enum SubmitFail
        {
            NotFinishTask = 1,
            TaskHasFinish = 2,
        }
    }
}
