namespace game_common
{
    namespace net_msg
    {
        /// <summary>
        /// Server error codes (MsgErrorInfo.error_code, QuickTips.ShowErrorMsg) the client names.
        /// Numbering is this file's own: nothing on the client confirms the server's values.
        /// </summary>
        public enum ErrorCode
        {
            verifyLoginError = 1,
            BattleScene_Dead_CityBossActivity = 2,
        }
    }
}
