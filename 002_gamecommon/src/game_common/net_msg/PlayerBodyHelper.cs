/*
 * Copies or merges one PlayerBody into another, field by field, and hands each nested message
 * (position, title, fashion, movement, wing fashion and weapon fashion) to that type's own helper.
 * Copy makes dest a full replica: scalars and strings are assigned outright, and a null nested
 * object in src nulls dest's. A non-null nested object is copied into dest's existing instance, or
 * into a new one if dest has none. Merge is a partial update: it takes a scalar only when it is
 * nonzero, a string only when it is not empty, and a nested object only when src has one, which
 * the matching helper's Merge then folds in.
 */
namespace game_common.net_msg
{
    public class PlayerBodyHelper {
        /// <summary>
        /// Strings are assigned by reference, which is enough because .NET strings are immutable.
        /// The nested objects instead go through their helpers into instances that dest owns.
        /// </summary>
        public static void Copy(PlayerBody dest, PlayerBody src){
            dest.name = src.name;
            dest.playerid = src.playerid;
            dest.sex = src.sex;
            dest.model_id = src.model_id;
            dest.career = src.career;
            dest.state = src.state;
            // A null source position clears dest's. Otherwise dest keeps its own Point3 when it
            // has one, so Point3Helper.Copy writes into that object instead of sharing src's, and
            // code already holding dest.currentpos sees the new values.
            if(null == src.currentpos)
            {
                dest.currentpos = null;
            }
            else
            {
                if (dest.currentpos == null)
                {
                    dest.currentpos = new Point3();
                }
                
                Point3Helper.Copy(dest.currentpos, src.currentpos);
            }
            dest.level = src.level;
            dest.camp = src.camp;
            // title_data follows the same pattern: clear it on null, otherwise reuse or create
            // dest's SyncUsingTitleData and copy into it. using_fashion_data, moveinfo,
            // using_wing_fashion_data and using_weapon_fashion_data below follow it too.
            if(null == src.title_data)
            {
                dest.title_data = null;
            }
            else
            {
                if (dest.title_data == null)
                {
                    dest.title_data = new SyncUsingTitleData();
                }
                
                SyncUsingTitleDataHelper.Copy(dest.title_data, src.title_data);
            }
            dest.wing_id = src.wing_id;
            dest.mate_name = src.mate_name;
            dest.ring_id = src.ring_id;
            dest.head_id = src.head_id;
            dest.rest_state = src.rest_state;
            dest.guild_id = src.guild_id;
            dest.guild_name = src.guild_name;
            dest.god_weapon_id = src.god_weapon_id;
            if(null == src.using_fashion_data)
            {
                dest.using_fashion_data = null;
            }
            else
            {
                if (dest.using_fashion_data == null)
                {
                    dest.using_fashion_data = new UsingFashionData();
                }
                
                UsingFashionDataHelper.Copy(dest.using_fashion_data, src.using_fashion_data);
            }
            dest.trump_id = src.trump_id;
            dest.matrix_id = src.matrix_id;
            if(null == src.moveinfo)
            {
                dest.moveinfo = null;
            }
            else
            {
                if (dest.moveinfo == null)
                {
                    dest.moveinfo = new MoveData();
                }
                
                MoveDataHelper.Copy(dest.moveinfo, src.moveinfo);
            }
            dest.improve = src.improve;
            dest.holy_id = src.holy_id;
            dest.head_frame = src.head_frame;
            if(null == src.using_wing_fashion_data)
            {
                dest.using_wing_fashion_data = null;
            }
            else
            {
                if (dest.using_wing_fashion_data == null)
                {
                    dest.using_wing_fashion_data = new UsingWingFashionData();
                }
                
                UsingWingFashionDataHelper.Copy(dest.using_wing_fashion_data, src.using_wing_fashion_data);
            }
            if(null == src.using_weapon_fashion_data)
            {
                dest.using_weapon_fashion_data = null;
            }
            else
            {
                if (dest.using_weapon_fashion_data == null)
                {
                    dest.using_weapon_fashion_data = new UsingWeaponFashionData();
                }
                
                UsingWeaponFashionDataHelper.Copy(dest.using_weapon_fashion_data, src.using_weapon_fashion_data);
            }
        }


        /// <summary>
        /// Zero and the empty string mean "absent" here. Example: with dest.level 30 and src.level
        /// 0, dest keeps 30; with src.level 31, dest becomes 31. As a result Merge can never lower
        /// a field to 0 or blank a name; only Copy can.
        /// </summary>
        public static void Merge(PlayerBody dest, PlayerBody src){
            // Only an empty string is skipped; any other value of src.name replaces dest's.
            if(src.name != "")
            {
                dest.name = src.name;
            }
            if(src.playerid != 0)
            {
                dest.playerid = src.playerid;
            }
            if(src.sex != 0)
            {
                dest.sex = src.sex;
            }
            if(src.model_id != 0)
            {
                dest.model_id = src.model_id;
            }
            if(src.career != 0)
            {
                dest.career = src.career;
            }
            if(src.state != 0)
            {
                dest.state = src.state;
            }
            // Unlike Copy, a null src.currentpos leaves dest's position untouched. When src has a
            // position and dest does not, dest first gets a new Point3 so Point3Helper.Merge has
            // an object to write into. The result then holds only what that Merge sets.
            if(null != src.currentpos)
            {
                if (dest.currentpos == null)
                {
                    dest.currentpos = new Point3();
                }
                
                Point3Helper.Merge(dest.currentpos, src.currentpos);
            }
            if(src.level != 0)
            {
                dest.level = src.level;
            }
            if(src.camp != 0)
            {
                dest.camp = src.camp;
            }
            if(null != src.title_data)
            {
                if (dest.title_data == null)
                {
                    dest.title_data = new SyncUsingTitleData();
                }
                
                SyncUsingTitleDataHelper.Merge(dest.title_data, src.title_data);
            }
            if(src.wing_id != 0)
            {
                dest.wing_id = src.wing_id;
            }
            // mate_name, and guild_name further down, use the same empty-string test as name.
            if(src.mate_name != "")
            {
                dest.mate_name = src.mate_name;
            }
            if(src.ring_id != 0)
            {
                dest.ring_id = src.ring_id;
            }
            if(src.head_id != 0)
            {
                dest.head_id = src.head_id;
            }
            if(src.rest_state != 0)
            {
                dest.rest_state = src.rest_state;
            }
            if(src.guild_id != 0)
            {
                dest.guild_id = src.guild_id;
            }
            if(src.guild_name != "")
            {
                dest.guild_name = src.guild_name;
            }
            if(src.god_weapon_id != 0)
            {
                dest.god_weapon_id = src.god_weapon_id;
            }
            if(null != src.using_fashion_data)
            {
                if (dest.using_fashion_data == null)
                {
                    dest.using_fashion_data = new UsingFashionData();
                }
                
                UsingFashionDataHelper.Merge(dest.using_fashion_data, src.using_fashion_data);
            }
            if(src.trump_id != 0)
            {
                dest.trump_id = src.trump_id;
            }
            if(src.matrix_id != 0)
            {
                dest.matrix_id = src.matrix_id;
            }
            // moveinfo is merged rather than replaced, so dest.moveinfo keeps any fields that
            // MoveDataHelper.Merge does not overwrite from src.
            if(null != src.moveinfo)
            {
                if (dest.moveinfo == null)
                {
                    dest.moveinfo = new MoveData();
                }
                
                MoveDataHelper.Merge(dest.moveinfo, src.moveinfo);
            }
            if(src.improve != 0)
            {
                dest.improve = src.improve;
            }
            if(src.holy_id != 0)
            {
                dest.holy_id = src.holy_id;
            }
            if(src.head_frame != 0)
            {
                dest.head_frame = src.head_frame;
            }
            if(null != src.using_wing_fashion_data)
            {
                if (dest.using_wing_fashion_data == null)
                {
                    dest.using_wing_fashion_data = new UsingWingFashionData();
                }
                
                UsingWingFashionDataHelper.Merge(dest.using_wing_fashion_data, src.using_wing_fashion_data);
            }
            // This is the last nested part. Like the others, Merge only ever adds or updates it
            // and never removes it.
            if(null != src.using_weapon_fashion_data)
            {
                if (dest.using_weapon_fashion_data == null)
                {
                    dest.using_weapon_fashion_data = new UsingWeaponFashionData();
                }
                
                UsingWeaponFashionDataHelper.Merge(dest.using_weapon_fashion_data, src.using_weapon_fashion_data);
            }
        }

    }
}
