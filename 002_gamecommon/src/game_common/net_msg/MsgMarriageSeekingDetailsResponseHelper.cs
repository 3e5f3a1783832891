/*
 * Copies or merges every field of a MsgMarriageSeekingDetailsResponse, including the nested
 * DyeData, which DyeDataHelper handles. Copy makes dest match src field for field. Merge
 * overwrites only the fields that are nonzero, non-empty or non-null in src.
 */
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
    public partial class MsgMarriageSeekingDetailsResponseHelper
    {
        public static void Copy(MsgMarriageSeekingDetailsResponse dest, MsgMarriageSeekingDetailsResponse src)
        {
            dest.viewed_player_id = src.viewed_player_id;
            dest.result = src.result;
            dest.name = src.name;
            dest.sex = src.sex;
            dest.career = src.career;
            dest.model_id = src.model_id;
            dest.fight_point = src.fight_point;
            // A null dyedata in src clears dest's dyedata, so after Copy both are null together.
            if (src.dyedata == null)
            {
                dest.dyedata = null;
            }
            else
            {
                // An existing dest DyeData is reused and filled in place rather than replaced, so
                // anything else holding that object sees the new values.
                if (dest.dyedata == null)
                    dest.dyedata = new DyeData();
                global::game_common.net_msg.DyeDataHelper.Copy(dest.dyedata, src.dyedata);
            }
            dest.declaration = src.declaration;
            dest.level = src.level;
        }

        public static void Merge(MsgMarriageSeekingDetailsResponse dest, MsgMarriageSeekingDetailsResponse src)
        {
            if (src.viewed_player_id != default(int))
            {
                dest.viewed_player_id = src.viewed_player_id;
            }
            if (src.result != default(int))
            {
                dest.result = src.result;
            }
            if (src.name != @"")
            {
                dest.name = src.name;
            }
            if (src.sex != default(int))
            {
                dest.sex = src.sex;
            }
            if (src.career != default(int))
            {
                dest.career = src.career;
            }
            if (src.model_id != default(int))
            {
                dest.model_id = src.model_id;
            }
            if (src.fight_point != default(int))
            {
                dest.fight_point = src.fight_point;
            }
            // A null src dyedata leaves dest's untouched. Otherwise the nested object is merged
            // field by field, and it is created first if dest had none.
            if (src.dyedata != null)
            {
                if (dest.dyedata == null)
                    dest.dyedata = new DyeData();
                global::game_common.net_msg.DyeDataHelper.Merge(dest.dyedata, src.dyedata);
            }
            if (src.declaration != @"")
            {
                dest.declaration = src.declaration;
            }
            if (src.level != default(int))
            {
                dest.level = src.level;
            }
        }
    }
}
