namespace game_common
{
    namespace net_msg
    {
        /// <summary>
        /// Result codes of server responses the client names.
        /// Numbering is this file's own: nothing on the client confirms the server's values.
        /// </summary>
        public enum ECode
        {
            OTHERERROR = 1,
        }
    }
}
