/*
 * Copies or merges a GuildStoreCell. Copy assigns cell_id, item_id, equip_data and quality. Merge
 * skips zero numbers and a null equip_data.
 */
namespace game_common.net_msg
{
    public class GuildStoreCellHelper
  {
        public static void Copy(GuildStoreCell dest, GuildStoreCell src)
    {
      dest.cell_id = src.cell_id;
      dest.item_id = src.item_id;
      dest.equip_data = src.equip_data;
      dest.quality = src.quality;
    }

    public static void Merge(GuildStoreCell dest, GuildStoreCell src)
    {
      if (src.cell_id != 0)
      {
        dest.cell_id = src.cell_id;
      }
      if (src.item_id != 0)
      {
        dest.item_id = src.item_id;
      }
      // equip_data is checked against null, not zero, and is assigned as it is, with no nested
      // helper call.
      if (src.equip_data != null)
      {
        dest.equip_data = src.equip_data;
      }
      if (src.quality != 0)
      {
        dest.quality = src.quality;
      }
    }
  }
}
