/*
 * Copy and Merge for SceneNpc. Both give dest its own Point3, reusing or creating one rather than
 * sharing src's instance. Copy assigns every field and sets dest.position to null when src has
 * none. Merge copies only non-zero scalars and merges position through Point3Helper.Merge.
 */
using System;
using ProtoBuf;

namespace game_common.net_msg  {
  public class SceneNpcHelper
  {
    public static void Copy(SceneNpc dest, SceneNpc src)
    {
      dest.npcid = src.npcid;
      dest.angle = src.angle;
      if(src.position == null)
      {
        dest.position = null;
      }
      else
      {
        if(dest.position == null)
          dest.position = new Point3();
        Point3Helper.Copy(dest.position, src.position);
      }
      dest.state = src.state;
      dest.dungeon_uid = src.dungeon_uid;
    }
    public static void Merge(SceneNpc dest, SceneNpc src)
    {
      if (src.npcid != default(UInt32))
      {
        dest.npcid = src.npcid;
      }
      if (src.angle != default(int))
      {
        dest.angle = src.angle;
      }
      // A null src.position leaves dest.position as it was, whereas Copy would clear it.
      if(src.position != null)
      {
        if(dest.position == null)
          dest.position = new Point3();
        Point3Helper.Merge(dest.position, src.position);
      }
      if (src.state != default(int))
      {
        dest.state = src.state;
      }
      if (src.dungeon_uid != default(UInt32))
      {
        dest.dungeon_uid = src.dungeon_uid;
      }
    }
  }

} // end of namespace game_common.net_msg
