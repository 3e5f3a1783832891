/*
 * Copies or merges a GuildStoreLog entry describing one store operation. Copy assigns all eight
 * fields. Merge skips zero numbers, an empty name and a null equip_data, so a partial src updates
 * only what it carries.
 */
namespace game_common.net_msg
{
    public class GuildStoreLogHelper
  {
        public static void Copy(GuildStoreLog dest, GuildStoreLog src)
    {
      dest.op = src.op;
      dest.name = src.name;
      dest.place = src.place;
      dest.cell_id = src.cell_id;
      dest.item_id = src.item_id;
      dest.player_id = src.player_id;
      dest.op_time = src.op_time;
      dest.equip_data = src.equip_data;
    }

    public static void Merge(GuildStoreLog dest, GuildStoreLog src)
    {
      if (src.op != 0)
      {
        dest.op = src.op;
      }
      if (src.name != "")
      {
        dest.name = src.name;
      }
      if (src.place != 0)
      {
        dest.place = src.place;
      }
      if (src.cell_id != 0)
      {
        dest.cell_id = src.cell_id;
      }
      if (src.item_id != 0)
      {
        dest.item_id = src.item_id;
      }
      // player_id and op_time are unsigned 64-bit and are checked against 0uL.
      if (src.player_id != 0uL)
      {
        dest.player_id = src.player_id;
      }
      if (src.op_time != 0uL)
      {
        dest.op_time = src.op_time;
      }
      // Like GuildStoreCellHelper, equip_data is handed over directly when present rather than
      // through a nested helper.
      if (src.equip_data != null)
      {
        dest.equip_data = src.equip_data;
      }
    }
  }
}
