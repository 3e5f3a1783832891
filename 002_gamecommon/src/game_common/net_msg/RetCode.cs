namespace game_common
{
    namespace net_msg
    {
        /// <summary>
        /// Results of MsgReloginResp.result. SUCCESS is 0, the field's default; the other numbers
        /// are this file's own: nothing on the client confirms the server's values.
        /// </summary>
        public static class RetCode
        {
            public const int SUCCESS = 0;
            public const int NO_REPORT_ONLINE = 1;
            public const int RECONNECT_KEY_ERROR = 2;
            public const int OTHER_LOGIN = 3;
        }
    }
}
