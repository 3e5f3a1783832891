namespace game_common
{
    namespace net_msg
    {
        /// <summary>
        /// reason of a failed MsgResponseHelpOtherFinishTask (Result.Fail).
        /// </summary>
        public enum HelpOtherFinishTaskFail
        {
            ItemId_NOT_EXIST = 1,
            ItemCount_NOT_ENOUGH = 2,
            BAG_FULL = 3,
        }
    }
}
