// Helper functions for complex sub types
namespace game_common.net_msg{
    public class MsgRequestUpgradeFormationExpHelper
    {
        /// <summary>
        /// Deep-copies the list: each source entry is copied into a new FormationAddExpUseItem, so
        /// later edits to one message's entries do not reach the other. Both lists must be
        /// non-null.
        /// </summary>
        public static void Copy(MsgRequestUpgradeFormationExp dest, MsgRequestUpgradeFormationExp src){
            dest.formation_id = src.formation_id;
            dest.use_list.Clear();
            foreach (FormationAddExpUseItem temp_src_item in src.use_list){
                FormationAddExpUseItem new_use_list_item = new FormationAddExpUseItem();
                FormationAddExpUseItemHelper.Copy(new_use_list_item, temp_src_item);
                dest.use_list.Add(new_use_list_item);
            }
        }
        /// <summary>
        /// formation_id merges only when non-zero, but use_list is always replaced: merging a src
        /// whose list is empty leaves dest with an empty list.
        /// </summary>
        public static void Merge(MsgRequestUpgradeFormationExp dest, MsgRequestUpgradeFormationExp src){
            if(src.formation_id != default(int)){
               dest.formation_id = src.formation_id;
            }
            dest.use_list.Clear();
            foreach (FormationAddExpUseItem temp_src_item in src.use_list){
                FormationAddExpUseItem new_use_list_item = new FormationAddExpUseItem();
                FormationAddExpUseItemHelper.Copy(new_use_list_item, temp_src_item);
                dest.use_list.Add(new_use_list_item);
            }
        }
    }
}
