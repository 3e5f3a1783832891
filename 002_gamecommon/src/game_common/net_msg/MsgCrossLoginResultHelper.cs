/*
 * Copies or merges the four fields of one MsgCrossLoginResult into another. Copy overwrites all
 * four unconditionally. Merge overwrites a field only when the source value is nonzero, so with
 * dest.result = 5 and src.result = 0, dest keeps 5, and a merge never sets a field back to zero.
 */
namespace game_common.net_msg
{
    public class MsgCrossLoginResultHelper
    {
        public static void Copy(MsgCrossLoginResult dest, MsgCrossLoginResult src)
        {
            dest.result = src.result;
            dest.logined_server_fore_id = src.logined_server_fore_id;
            dest.relogincode = src.relogincode;
            dest.orgin_server_fore_id = src.orgin_server_fore_id;
        }
        
        public static void Merge(MsgCrossLoginResult dest, MsgCrossLoginResult src)
        {
            if (src.result != 0)     
            {
                dest.result = src.result;
            }
            
            if (src.logined_server_fore_id != 0)     
            {
                dest.logined_server_fore_id = src.logined_server_fore_id;
            }
            
            if (src.relogincode != 0)     
            {
                dest.relogincode = src.relogincode;
            }
            
            if (src.orgin_server_fore_id != 0)     
            {
                dest.orgin_server_fore_id = src.orgin_server_fore_id;
            }
            
        }
    }
}
