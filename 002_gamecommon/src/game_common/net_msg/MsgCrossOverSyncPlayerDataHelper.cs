/*
 * Copies or merges three fields between two MsgCrossOverSyncPlayerData objects. Copy assigns all
 * of them. Merge takes a source value only when it is nonzero, or, for sign, not "", so such
 * source values leave dest unchanged.
 */
namespace game_common.net_msg
{
    public class MsgCrossOverSyncPlayerDataHelper
    {
        public static void Copy(MsgCrossOverSyncPlayerData dest, MsgCrossOverSyncPlayerData src)
        {
            dest.playerid = src.playerid;
            dest.signtime = src.signtime;
            dest.sign = src.sign;
        }
        
        public static void Merge(MsgCrossOverSyncPlayerData dest, MsgCrossOverSyncPlayerData src)
        {
            if (src.playerid != 0)     
            {
                dest.playerid = src.playerid;
            }
            
            if (src.signtime != 0)     
            {
                dest.signtime = src.signtime;
            }
            
            if (src.sign != "")     
            {
                dest.sign = src.sign;
            }
            
        }
    }
}
