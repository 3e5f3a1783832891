// Helper functions for complex sub types
namespace game_common.net_msg{
    public class MsgRequestSetFormationHelper
    {
        public static void Copy(MsgRequestSetFormation dest, MsgRequestSetFormation src){
            dest.formation_id = src.formation_id;
        }
        /// <summary>
        /// Unlike Copy, leaves dest.formation_id untouched when src.formation_id is 0, so a zero
        /// cannot be merged in.
        /// </summary>
        public static void Merge(MsgRequestSetFormation dest, MsgRequestSetFormation src){
            if(src.formation_id != default(int)){
               dest.formation_id = src.formation_id;
            }
        }
    }
}
