/*
 * Copies or merges an InvaderInfo. Copy assigns id, invader_uid, monster_id, pos_x, pos_y and
 * is_fighted. Merge skips any src field equal to zero.
 */
namespace game_common.net_msg
{
    public class InvaderInfoHelper
  {
        public static void Copy(InvaderInfo dest, InvaderInfo src)
    {
      dest.id = src.id;
      dest.invader_uid = src.invader_uid;
      dest.monster_id = src.monster_id;
      dest.pos_x = src.pos_x;
      dest.pos_y = src.pos_y;
      dest.is_fighted = src.is_fighted;
    }

    public static void Merge(InvaderInfo dest, InvaderInfo src)
    {
      if (src.id != 0)
      {
        dest.id = src.id;
      }
      if (src.invader_uid != 0)
      {
        dest.invader_uid = src.invader_uid;
      }
      if (src.monster_id != 0)
      {
        dest.monster_id = src.monster_id;
      }
      // A coordinate of 0 in src is read as unset. For example, src.pos_x 0 with dest.pos_x 40
      // leaves 40.
      if (src.pos_x != 0)
      {
        dest.pos_x = src.pos_x;
      }
      if (src.pos_y != 0)
      {
        dest.pos_y = src.pos_y;
      }
      if (src.is_fighted != 0u)
      {
        dest.is_fighted = src.is_fighted;
      }
    }
  }
}
