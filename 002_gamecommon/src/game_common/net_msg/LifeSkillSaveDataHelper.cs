/*
 * Keeps the lifeskillmap of two LifeSkillSaveData records in step. Copy makes dest mirror src,
 * including a null map, while Merge folds a present src map into dest and ignores a null one.
 */
namespace game_common.net_msg
{
    public class LifeSkillSaveDataHelper
    {
        public static void Copy(LifeSkillSaveData dest, LifeSkillSaveData src)
        {
            if (null == src.lifeskillmap)
            {
                dest.lifeskillmap = null;
            }
            else
            {
                // An existing dest map is reused so SyncMapHelper works into it; a new map is made
                // only when dest has none.
                if (null == dest.lifeskillmap)
                {
                    dest.lifeskillmap = new SyncMap();
                }
                SyncMapHelper.Copy(dest.lifeskillmap, src.lifeskillmap);
            }
        }

        public static void Merge(LifeSkillSaveData dest, LifeSkillSaveData src)
        {
            if (null != src.lifeskillmap)
            {
                if (null == dest.lifeskillmap)
                {
                    dest.lifeskillmap = new SyncMap();
                }
                SyncMapHelper.Merge(dest.lifeskillmap, src.lifeskillmap);
            }
        }
    }
}
