/*
 * Copies or merges the two SyncMaps of a SkillSyncData, skillmap and skilltypemap, handling each
 * independently. A missing destination map is created before SyncMapHelper fills it. Copy drops a
 * destination map when the source lacks it, while Merge leaves that map alone.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
    public class  SkillSyncDataHelper
    {
        public static void Copy(SkillSyncData dest, SkillSyncData src)
        {
            if (src.skillmap != null)
            {
              if (dest.skillmap == null)
              {
                dest.skillmap = new SyncMap();
              }
              SyncMapHelper.Copy(dest.skillmap, src.skillmap);
            }
            else
            {
              // When the source skillmap is null, Copy makes the destination null as well,
              // discarding any entries it held.
              dest.skillmap = null;
            }
            // skilltypemap gets the same treatment regardless of what happened to skillmap.
            if (src.skilltypemap != null)
            {
              if (dest.skilltypemap == null)
              {
                dest.skilltypemap = new SyncMap();
              }
              SyncMapHelper.Copy(dest.skilltypemap, src.skilltypemap);
            }
            else
            {
              dest.skilltypemap = null;
            }
        }

        public static void Merge(SkillSyncData dest, SkillSyncData src)
        {
            if (src.skillmap != null)
            {
              if (dest.skillmap == null)
              {
                dest.skillmap = new SyncMap();
              }
              SyncMapHelper.Merge(dest.skillmap, src.skillmap);
            }
            // A null source map skips this branch, so the destination's existing skilltypemap
            // survives the merge.
            if (src.skilltypemap != null)
            {
              if (dest.skilltypemap == null)
              {
                dest.skilltypemap = new SyncMap();
              }
              SyncMapHelper.Merge(dest.skilltypemap, src.skilltypemap);
            }
        }
    }
} // namespace game_common.net_msg
