// Helper functions for complex sub types
namespace game_common.net_msg{
    public class FormationAddExpUseItemHelper
    {
        /// <summary>
        /// Copies all three fields, zeros included, so dest ends equal to src in item_id, num and
        /// index; extend is left as it was.
        /// </summary>
        public static void Copy(FormationAddExpUseItem dest, FormationAddExpUseItem src){
            dest.item_id = src.item_id;
            dest.num = src.num;
            dest.index = src.index;
        }
        /// <summary>
        /// Takes only non-zero fields, so a zero in src cannot clear dest: dest.num 5 merged with
        /// src.num 0 stays 5.
        /// </summary>
        public static void Merge(FormationAddExpUseItem dest, FormationAddExpUseItem src){
            if(src.item_id != default(int)){
               dest.item_id = src.item_id;
            }
            if(src.num != default(int)){
               dest.num = src.num;
            }
            if(src.index != default(int)){
               dest.index = src.index;
            }
        }
    }
}
