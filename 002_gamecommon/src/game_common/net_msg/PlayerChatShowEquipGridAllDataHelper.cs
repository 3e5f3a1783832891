/*
 * Copy makes dest's griditem and show_item match src's: it nulls them when src's are null, and
 * otherwise copies into dest's existing objects or new ones through SyncMapHelper and
 * PlayerEquipGridAllDataHelper. Merge changes a field only when src has it, creating dest's object
 * if it is missing and then calling the matching helper's Merge.
 */
namespace game_common.net_msg
{
    public class PlayerChatShowEquipGridAllDataHelper {
        public static void Copy(PlayerChatShowEquipGridAllData dest, PlayerChatShowEquipGridAllData src){
            if(null == src.griditem)
            {
                dest.griditem = null;
            }
            else
            {
                if (dest.griditem == null)
                {
                    dest.griditem = new SyncMap();
                }
                
                SyncMapHelper.Copy(dest.griditem, src.griditem);
            }
            if(null == src.show_item)
            {
                dest.show_item = null;
            }
            else
            {
                if (dest.show_item == null)
                {
                    dest.show_item = new PlayerEquipGridAllData();
                }
                
                PlayerEquipGridAllDataHelper.Copy(dest.show_item, src.show_item);
            }
        }


        /// <summary>
        /// A null field in src means no change, so Merge can never clear griditem or show_item;
        /// only Copy does that.
        /// </summary>
        public static void Merge(PlayerChatShowEquipGridAllData dest, PlayerChatShowEquipGridAllData src){
            if(null != src.griditem)
            {
                if (dest.griditem == null)
                {
                    dest.griditem = new SyncMap();
                }
                
                SyncMapHelper.Merge(dest.griditem, src.griditem);
            }
            if(null != src.show_item)
            {
                if (dest.show_item == null)
                {
                    dest.show_item = new PlayerEquipGridAllData();
                }
                
                PlayerEquipGridAllDataHelper.Merge(dest.show_item, src.show_item);
            }
        }

    }
}
