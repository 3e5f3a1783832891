/*
 * Static Copy and Merge helpers for the buff messages. Copy makes dest match src field by field.
 * Merge takes only the src fields that differ from their defaults, so a default value in src never
 * clears a value in dest. BuffsSyncDataHelper passes the map work to SyncMapHelper, and
 * SaveBuffDataHelper builds new Buff objects through BuffHelper.Copy so that dest does not share
 * entries with src.
 */
using XLua;
using ProtoBuf;
using UnityEngine;


namespace game_common.net_msg
{
public class BuffsSyncDataHelper
{ 
	/// <summary>
	/// A null map in src makes dest's map null as well; otherwise dest reuses its own map, or gets
	/// a new one, and SyncMapHelper copies the contents into it.
	/// </summary>
	public static void Copy(BuffsSyncData dest, BuffsSyncData src)
    {
        if (src.buffs == null)
        {
            dest.buffs = null;
        }
        else
        {
            if (dest.buffs == null)
            {
                dest.buffs = new SyncMap();
            }
            SyncMapHelper.Copy(dest.buffs, src.buffs);
        }

    } 	
	/// <summary>
	/// A null map in src leaves dest unchanged, so merging never removes dest's map.
	/// </summary>
	public static void Merge(BuffsSyncData dest, BuffsSyncData src)
    {
        if (src.buffs != null)
        {
            if (dest.buffs == null)
            {
                dest.buffs = new SyncMap();
            }
            SyncMapHelper.Merge(dest.buffs, src.buffs);
        }

    } 
} 
} 

namespace game_common.net_msg
{

public class BuffSyncHelper
{ 
	/// <summary>
	/// Assigns thirteen fields directly, including refresh_count and hp_armor, which Buff does not
	/// have.
	/// </summary>
	public static void Copy(BuffSync dest, BuffSync src)
    {
	    dest.buff_id = src.buff_id;
	    dest.skill_level = src.skill_level;
	    dest.start_time = src.start_time;
	    dest.pass_time = src.pass_time;
	    dest.add_uid = src.add_uid;
	    dest.src_sub_skill_id = src.src_sub_skill_id;
	    dest.stack_num = src.stack_num;
	    dest.buff_value = src.buff_value;
	    dest.effect_count = src.effect_count;
	    dest.real_total_time = src.real_total_time;
	    dest.need_reset_buff_value = src.need_reset_buff_value;
	    dest.refresh_count = src.refresh_count;
	    dest.hp_armor = src.hp_armor;
    } 	
	/// <summary>
	/// Copies a field only when src holds a non-default value. For example, with src.stack_num 1
	/// and src.buff_value 0, dest keeps its own stack_num and buff_value, so Merge cannot reset a
	/// field to its default.
	/// </summary>
	public static void Merge(BuffSync dest, BuffSync src)
    {
   	    if (src.buff_id != 0)
        {
	        dest.buff_id = src.buff_id;
        }
	    if (src.skill_level != 0)
        {
	        dest.skill_level = src.skill_level;
        }
   	    if (src.start_time != 0U)
        {
	        dest.start_time = src.start_time;
        }
   	    if (src.pass_time != 0f)
        {
	        dest.pass_time = src.pass_time;
        }
   	    if (src.add_uid != 0U)
        {
	        dest.add_uid = src.add_uid;
        }
	    if (src.src_sub_skill_id != 0)
        {
	        dest.src_sub_skill_id = src.src_sub_skill_id;
        }
	    // stack_num is tested against 1, its default, rather than against 0; need_reset_buff_value
	    // below is handled the same way.
	    if (src.stack_num != 1)
        {
	        dest.stack_num = src.stack_num;
        }
	    if (src.buff_value != 0)
        {
	        dest.buff_value = src.buff_value;
        }
	    if (src.effect_count != 0)
        {
	        dest.effect_count = src.effect_count;
        }
   	    if (src.real_total_time != 0f)
        {
	        dest.real_total_time = src.real_total_time;
        }
	    if (src.need_reset_buff_value != 1)
        {
	        dest.need_reset_buff_value = src.need_reset_buff_value;
        }
	    if (src.refresh_count != 0)
        {
	        dest.refresh_count = src.refresh_count;
        }
   	    if (src.hp_armor != 0U)
        {
	        dest.hp_armor = src.hp_armor;
        }
    } 
} 
} 

namespace game_common.net_msg
{

public class BuffHelper
{ 
	public static void Copy(Buff dest, Buff src)
    {
	    dest.buff_id = src.buff_id;
	    dest.skill_level = src.skill_level;
	    dest.pass_time = src.pass_time;
	    dest.start_time = src.start_time;
	    dest.add_uid = src.add_uid;
	    dest.src_sub_skill_id = src.src_sub_skill_id;
	    dest.stack_num = src.stack_num;
	    dest.buff_value = src.buff_value;
	    dest.effect_count = src.effect_count;
	    dest.real_total_time = src.real_total_time;
	    dest.need_reset_buff_value = src.need_reset_buff_value;
    } 	
	/// <summary>
	/// Same rule as BuffSyncHelper.Merge, applied to the eleven Buff fields; comparing the int
	/// fields with float literals gives the same result as comparing them with 0 or 1.
	/// </summary>
	public static void Merge(Buff dest, Buff src)
    {
   	    if (src.buff_id != 0f)
        {
	        dest.buff_id = src.buff_id;
        }
	    if (src.skill_level != 0f)
        {
	        dest.skill_level = src.skill_level;
        }
   	    if (src.pass_time != 0f)
        {
	        dest.pass_time = src.pass_time;
        }
   	    if (src.start_time != 0U)
        {
	        dest.start_time = src.start_time;
        }
   	    if (src.add_uid != 0U)
        {
	        dest.add_uid = src.add_uid;
        }
	    if (src.src_sub_skill_id != 0f)
        {
	        dest.src_sub_skill_id = src.src_sub_skill_id;
        }
	    if (src.stack_num != 1f)
        {
	        dest.stack_num = src.stack_num;
        }
	    if (src.buff_value != 0f)
        {
	        dest.buff_value = src.buff_value;
        }
	    if (src.effect_count != 0f)
        {
	        dest.effect_count = src.effect_count;
        }
   	    if (src.real_total_time != 0f)
        {
	        dest.real_total_time = src.real_total_time;
        }
	    if (src.need_reset_buff_value != 1f)
        {
	        dest.need_reset_buff_value = src.need_reset_buff_value;
        }
    } 
} 
} 

namespace game_common.net_msg
{

public class SaveBuffDataHelper
{ 
	public static void Copy(SaveBuffData dest, SaveBuffData src)
    {
	    // Both lists must be non-null. Clearing first and then adding a new Buff per source entry
	    // leaves dest with the same count and order as src and no Buff objects shared with it.
	    dest.buffs.Clear();
	    foreach (Buff buffs_v in src.buffs)
        {
        Buff buffs_v_copy = new Buff();
		    BuffHelper.Copy(buffs_v_copy, buffs_v);
		    dest.buffs.Add(buffs_v_copy);
        }
    } 	
	/// <summary>
	/// Behaves exactly like Copy: dest's list is replaced, not combined with src's, and an empty
	/// src list leaves dest empty.
	/// </summary>
	public static void Merge(SaveBuffData dest, SaveBuffData src)
    {
	    dest.buffs.Clear();
	    foreach (Buff buffs_v in src.buffs)
        {
        Buff buffs_v_copy = new Buff();
		    BuffHelper.Copy(buffs_v_copy, buffs_v);
		    dest.buffs.Add(buffs_v_copy);
        }
    } 
} 
} 
