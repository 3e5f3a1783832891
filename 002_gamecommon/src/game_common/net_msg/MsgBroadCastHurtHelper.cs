/*
 * Copies or merges every field of a MsgBroadCastHurt from src into dest. Copy assigns each field
 * as is and copies nested Point3 values into dest's own Point3 objects. Merge applies only nonzero
 * numbers and non-null positions, and merges positions through Point3Helper.Merge.
 */
using UnityEngine;
using ProtoBuf;
using XLua;

		namespace game_common.net_msg
		{
			public class MsgBroadCastHurtHelper
			{
				/// <summary>
				/// Scalar fields are assigned even when zero, so dest ends with src's values. For
				/// each Point3 field, a null in src makes dest's null. Otherwise Point3Helper.Copy
				/// writes into dest's existing Point3, which is allocated only when dest has none,
				/// rather than dest taking src's reference.
				/// </summary>
				public static void Copy(MsgBroadCastHurt dest, MsgBroadCastHurt src)
				{
					dest.cast_eid = src.cast_eid;
					dest.cast_etype = src.cast_etype;
					dest.target_eid = src.target_eid;
					dest.target_etype = src.target_etype;
					dest.reduce_life = src.reduce_life;
					dest.reduce_energy = src.reduce_energy;
					if(src.hit_pos == null)
					dest.hit_pos = null;
					else
					{
					if(dest.hit_pos == null)
					dest.hit_pos = new Point3();
					Point3Helper.Copy(dest.hit_pos, src.hit_pos);
					}
					dest.casting_id = src.casting_id;
					if(src.move_to == null)
					dest.move_to = null;
					else
					{
					if(dest.move_to == null)
					dest.move_to = new Point3();
					Point3Helper.Copy(dest.move_to, src.move_to);
					}
					dest.hurt_time = src.hurt_time;
					dest.hit_type = src.hit_type;
					dest.sub_skill_id = src.sub_skill_id;
					dest.hit_times = src.hit_times;
					dest.bullet_src_uid = src.bullet_src_uid;
					dest.bullet_id = src.bullet_id;
					dest.skill_id = src.skill_id;
					if(src.center_pos == null)
					dest.center_pos = null;
					else
					{
					if(dest.center_pos == null)
					dest.center_pos = new Point3();
					Point3Helper.Copy(dest.center_pos, src.center_pos);
					}
					dest.effect_type = src.effect_type;
					dest.has_trigger_paralyze = src.has_trigger_paralyze;
					dest.hited_trace_id = src.hited_trace_id;
					dest.hited_track_angle = src.hited_track_angle;
					dest.hited_track_pos_x = src.hited_track_pos_x;
					dest.hited_track_pos_z = src.hited_track_pos_z;
				}

				/// <summary>
				/// A zero in src leaves dest's value, so Merge cannot reset a field to 0. For
				/// example, with dest.reduce_life 30, src.reduce_life 0 keeps 30 and
				/// src.reduce_life 12 gives 12.
				/// </summary>
				public static void Merge(MsgBroadCastHurt dest, MsgBroadCastHurt src)
				{
					if(src.cast_eid != 0) 
					{
					dest.cast_eid = src.cast_eid;
					}
					if(src.cast_etype != 0) 
					{
					dest.cast_etype = src.cast_etype;
					}
					if(src.target_eid != 0) 
					{
					dest.target_eid = src.target_eid;
					}
					if(src.target_etype != 0) 
					{
					dest.target_etype = src.target_etype;
					}
					if(src.reduce_life != 0) 
					{
					dest.reduce_life = src.reduce_life;
					}
					if(src.reduce_energy != 0) 
					{
					dest.reduce_energy = src.reduce_energy;
					}
					// A null position in src leaves dest's position untouched. Otherwise dest's
					// Point3 is created if needed and combined with src's through
					// Point3Helper.Merge; move_to and center_pos below follow the same rule.
					if(src.hit_pos != null) 
					{
					if(dest.hit_pos == null)
					dest.hit_pos = new Point3();
					Point3Helper.Merge(dest.hit_pos, src.hit_pos);
					}
					if(src.casting_id != 0) 
					{
					dest.casting_id = src.casting_id;
					}
					if(src.move_to != null) 
					{
					if(dest.move_to == null)
					dest.move_to = new Point3();
					Point3Helper.Merge(dest.move_to, src.move_to);
					}
					if(src.hurt_time != 0) 
					{
					dest.hurt_time = src.hurt_time;
					}
					if(src.hit_type != 0) 
					{
					dest.hit_type = src.hit_type;
					}
					if(src.sub_skill_id != 0) 
					{
					dest.sub_skill_id = src.sub_skill_id;
					}
					if(src.hit_times != 0) 
					{
					dest.hit_times = src.hit_times;
					}
					if(src.bullet_src_uid != 0) 
					{
					dest.bullet_src_uid = src.bullet_src_uid;
					}
					if(src.bullet_id != 0) 
					{
					dest.bullet_id = src.bullet_id;
					}
					if(src.skill_id != 0) 
					{
					dest.skill_id = src.skill_id;
					}
					if(src.center_pos != null) 
					{
					if(dest.center_pos == null)
					dest.center_pos = new Point3();
					Point3Helper.Merge(dest.center_pos, src.center_pos);
					}
					if(src.effect_type != 0) 
					{
					dest.effect_type = src.effect_type;
					}
					if(src.has_trigger_paralyze != 0) 
					{
					dest.has_trigger_paralyze = src.has_trigger_paralyze;
					}
					if(src.hited_trace_id != 0) 
					{
					dest.hited_trace_id = src.hited_trace_id;
					}
					if(src.hited_track_angle != 0) 
					{
					dest.hited_track_angle = src.hited_track_angle;
					}
					if(src.hited_track_pos_x != 0) 
					{
					dest.hited_track_pos_x = src.hited_track_pos_x;
					}
					if(src.hited_track_pos_z != 0) 
					{
					dest.hited_track_pos_z = src.hited_track_pos_z;
					}
				}
			}
		}
