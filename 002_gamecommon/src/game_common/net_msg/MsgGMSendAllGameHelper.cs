/*
 * Copy assigns all three fields outright. Merge assigns only those that src holds as non-empty or
 * non-zero, so a src.playerid of 0 leaves dest.playerid as it was.
 */
namespace game_common.net_msg
{

	public class MsgGMSendAllGameHelper
	{
		public static void Copy(MsgGMSendAllGame dest, MsgGMSendAllGame src)
		{
                dest.GmCode = src.GmCode;
                dest.playerid = src.playerid;
                dest.license = src.license;
		}
        
        public static void Merge(MsgGMSendAllGame dest, MsgGMSendAllGame src)
        {
            // The test compares with "", so a null src string passes it and is copied.
            if (src.GmCode != "" )
            {
                dest.GmCode = src.GmCode;
            }
            if (src.playerid != default(int) )
            {
                dest.playerid = src.playerid;
            }
            if (src.license != default(int) )
            {
                dest.license = src.license;
            }
        }
	}
}
