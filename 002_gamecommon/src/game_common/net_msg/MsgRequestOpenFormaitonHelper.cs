// Helper functions for complex sub types
namespace game_common.net_msg{
    public class MsgRequestOpenFormaitonHelper
    {
        /// <summary>
        /// Overwrites both fields, zeros included.
        /// </summary>
        public static void Copy(MsgRequestOpenFormaiton dest, MsgRequestOpenFormaiton src){
            dest.formation_id = src.formation_id;
            dest.item_id = src.item_id;
        }
        /// <summary>
        /// Takes only non-zero source values: merging src formation_id 3, item_id 0 into dest
        /// formation_id 1, item_id 7 gives 3 and 7.
        /// </summary>
        public static void Merge(MsgRequestOpenFormaiton dest, MsgRequestOpenFormaiton src){
            if(src.formation_id != default(int)){
               dest.formation_id = src.formation_id;
            }
            if(src.item_id != default(int)){
               dest.item_id = src.item_id;
            }
        }
    }
}
