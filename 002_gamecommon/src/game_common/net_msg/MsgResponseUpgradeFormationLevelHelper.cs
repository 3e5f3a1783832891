// Helper functions for complex sub types
namespace game_common.net_msg{
    public class MsgResponseUpgradeFormationLevelHelper
    {
        public static void Copy(MsgResponseUpgradeFormationLevel dest, MsgResponseUpgradeFormationLevel src){
            dest.formation_id = src.formation_id;
            dest.is_upgrade = src.is_upgrade;
        }
        /// <summary>
        /// Takes each field from src only when non-zero: with dest.is_upgrade 1 and src.is_upgrade
        /// 0, dest keeps 1, so Merge cannot reset a field to 0.
        /// </summary>
        public static void Merge(MsgResponseUpgradeFormationLevel dest, MsgResponseUpgradeFormationLevel src){
            if(src.formation_id != default(int)){
               dest.formation_id = src.formation_id;
            }
            if(src.is_upgrade != default(int)){
               dest.is_upgrade = src.is_upgrade;
            }
        }
    }
}
