/*
 * Copies or merges one PvP team member's display data: identity, model, level, career, leader
 * flag, slot, team and appearance (dye, wing, fashion, holy, weapon and wing colors). Copy assigns
 * every scalar and mirrors the two nested objects, dyedata and using_fashion_data, setting dest's
 * to null when src's is null. Merge assigns a scalar only when src's is non-default and, for a
 * non-null nested src object, creates dest's if missing and recurses with the nested helper's
 * Merge. The team enter info and team list helpers call Copy for each entry.
 */
using System;

namespace game_common.net_msg
{
    public class PvPTeamerDataHelper
    {
        public static void Copy(PvPTeamerData dest, PvPTeamerData src)
        {
            dest.playerid = src.playerid;
            dest.name = src.name;
            dest.modelid = src.modelid;
            dest.level = src.level;
            dest.career = src.career;
            dest.isleader = src.isleader;
            dest.index = src.index;
            dest.team = src.team;
            // An existing dest.dyedata is reused and overwritten by DyeDataHelper.Copy instead of
            // being replaced by a new object.
            if (src.dyedata == null)
            {
                dest.dyedata = null;
            }
            else
            {
                if (dest.dyedata == null)
                {
                    dest.dyedata = new DyeData();
                }
                DyeDataHelper.Copy(dest.dyedata, src.dyedata);
            }
            dest.wing_id = src.wing_id;
            if (src.using_fashion_data == null)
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
            dest.holy_id = src.holy_id;
            dest.using_weapon_fashion_id = src.using_weapon_fashion_id;
            dest.using_weapon_color = src.using_weapon_color;
            dest.using_wing_fashion_id = src.using_wing_fashion_id;
            dest.using_wing_color = src.using_wing_color;
        }

        /// <summary>
        /// Each field is tested on its own, so a src with only level 30 set updates dest.level and
        /// leaves every other field as it was.
        /// </summary>
        public static void Merge(PvPTeamerData dest, PvPTeamerData src)
        {
            if (src.playerid != global::System.UInt32.MinValue)
            {
                dest.playerid = src.playerid;
            }
            if (src.name != "")
            {
                dest.name = src.name;
            }
            if (src.modelid != 0)
            {
                dest.modelid = src.modelid;
            }
            if (src.level != 0)
            {
                dest.level = src.level;
            }
            if (src.career != 0)
            {
                dest.career = src.career;
            }
            if (src.isleader != 0)
            {
                dest.isleader = src.isleader;
            }
            if (src.index != 0)
            {
                dest.index = src.index;
            }
            if (src.team != 0)
            {
                dest.team = src.team;
            }
            // In Merge a null src.dyedata leaves dest.dyedata untouched, where Copy would null it.
            if (src.dyedata != null)
            {
                if (dest.dyedata == null)
                {
                    dest.dyedata = new DyeData();
                }
                DyeDataHelper.Merge(dest.dyedata, src.dyedata);
            }
            if (src.wing_id != 0)
            {
                dest.wing_id = src.wing_id;
            }
            // Same handling as dyedata: a new UsingFashionData is created only when src carries
            // one and dest has none, then merged field by field.
            if (src.using_fashion_data != null)
            {
                if (dest.using_fashion_data == null)
                {
                    dest.using_fashion_data = new UsingFashionData();
                }
                UsingFashionDataHelper.Merge(dest.using_fashion_data, src.using_fashion_data);
            }
            if (src.holy_id != 0)
            {
                dest.holy_id = src.holy_id;
            }
            // Zero counts as not set for each appearance id and color, so Merge can never reset
            // one of them to 0; only Copy can.
            if (src.using_weapon_fashion_id != 0)
            {
                dest.using_weapon_fashion_id = src.using_weapon_fashion_id;
            }
            if (src.using_weapon_color != 0)
            {
                dest.using_weapon_color = src.using_weapon_color;
            }
            if (src.using_wing_fashion_id != 0)
            {
                dest.using_wing_fashion_id = src.using_wing_fashion_id;
            }
            if (src.using_wing_color != 0)
            {
                dest.using_wing_color = src.using_wing_color;
            }
        }
    }
}
