/*
 * Copies or merges the four fields of a MarriageSeekingBasicInfo from one instance into another.
 * Copy overwrites every field, while Merge overwrites only the fields that hold a non-default
 * value in src.
 */
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
    public partial class MarriageSeekingBasicInfoHelper
    {
        public static void Copy(MarriageSeekingBasicInfo dest, MarriageSeekingBasicInfo src)
        {
            dest.player_id = src.player_id;
            dest.name = src.name;
            dest.fight_point = src.fight_point;
            dest.sex = src.sex;
        }

        public static void Merge(MarriageSeekingBasicInfo dest, MarriageSeekingBasicInfo src)
        {
            if (src.player_id != default(int))
            {
                dest.player_id = src.player_id;
            }
            // A null name is not equal to the empty string, so Merge copies a null name across.
            if (src.name != @"")
            {
                dest.name = src.name;
            }
            if (src.fight_point != default(int))
            {
                dest.fight_point = src.fight_point;
            }
            if (src.sex != default(int))
            {
                dest.sex = src.sex;
            }
        }
    }
}
