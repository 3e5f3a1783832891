/*
 * Copies or merges the life-skill SyncMap of one LifeSkillSyncData into another. Both methods
 * create the destination map when it is missing and hand the entries to SyncMapHelper.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
    public class  LifeSkillSyncDataHelper
    {
        public static void Copy(LifeSkillSyncData dest, LifeSkillSyncData src)
        {
            if (src.lifeskillmap != null)
            {
              if (dest.lifeskillmap == null)
              {
                dest.lifeskillmap = new SyncMap();
              }
              SyncMapHelper.Copy(dest.lifeskillmap, src.lifeskillmap);
            }
            else
            {
              // Copy mirrors a missing source map by dropping the destination's map as well.
              dest.lifeskillmap = null;
            }
        }

        public static void Merge(LifeSkillSyncData dest, LifeSkillSyncData src)
        {
            // Merge leaves dest.lifeskillmap untouched when the source has no map.
            if (src.lifeskillmap != null)
            {
              if (dest.lifeskillmap == null)
              {
                dest.lifeskillmap = new SyncMap();
              }
              SyncMapHelper.Merge(dest.lifeskillmap, src.lifeskillmap);
            }
        }
    }
} // namespace game_common.net_msg
