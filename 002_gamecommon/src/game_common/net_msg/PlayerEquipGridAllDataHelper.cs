/*
 * Copies or merges the three nested parts of a PlayerEquipGridAllData (bag_data, grid_data and
 * equip_data), each through the helper for its own type. Copy mirrors src exactly, including null
 * parts, and uses dest's existing objects as the targets it writes into. Merge skips parts that
 * are null in src and leaves dest's version of them alone.
 */
namespace game_common.net_msg
{
    public class PlayerEquipGridAllDataHelper {
        /// <summary>
        /// dest's nested objects are kept and written into rather than replaced, so dest never ends
        /// up holding src's bag_data, grid_data or equip_data objects themselves. A part that is
        /// null in src becomes null in dest.
        /// </summary>
        public static void Copy(PlayerEquipGridAllData dest, PlayerEquipGridAllData src){
            if(null == src.bag_data)
            {
                dest.bag_data = null;
            }
            else
            {
                if (dest.bag_data == null)
                {
                    dest.bag_data = new BagGrid();
                }
                
                BagGridHelper.Copy(dest.bag_data, src.bag_data);
            }
            if(null == src.grid_data)
            {
                dest.grid_data = null;
            }
            else
            {
                if (dest.grid_data == null)
                {
                    dest.grid_data = new EquipGridData();
                }
                
                EquipGridDataHelper.Copy(dest.grid_data, src.grid_data);
            }
            if(null == src.equip_data)
            {
                dest.equip_data = null;
            }
            else
            {
                if (dest.equip_data == null)
                {
                    dest.equip_data = new EquipInfo();
                }
                
                EquipInfoHelper.Copy(dest.equip_data, src.equip_data);
            }
        }


        /// <summary>
        /// When dest lacks a part that src has, an empty object is created first so the helper's
        /// Merge has something to write into; parts that are null in src are left untouched.
        /// </summary>
        public static void Merge(PlayerEquipGridAllData dest, PlayerEquipGridAllData src){
            if(null != src.bag_data)
            {
                if (dest.bag_data == null)
                {
                    dest.bag_data = new BagGrid();
                }
                
                BagGridHelper.Merge(dest.bag_data, src.bag_data);
            }
            if(null != src.grid_data)
            {
                if (dest.grid_data == null)
                {
                    dest.grid_data = new EquipGridData();
                }
                
                EquipGridDataHelper.Merge(dest.grid_data, src.grid_data);
            }
            if(null != src.equip_data)
            {
                if (dest.equip_data == null)
                {
                    dest.equip_data = new EquipInfo();
                }
                
                EquipInfoHelper.Merge(dest.equip_data, src.equip_data);
            }
        }

    }
}
