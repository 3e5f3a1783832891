/*
 * Copy and Merge for MsgConfirmUseSkill. Copy mirrors every field from src, while Merge applies
 * only nonzero numbers and non-null positions.
 */
using UnityEngine;
using ProtoBuf;
using XLua;

		namespace game_common.net_msg
		{
			public class MsgConfirmUseSkillHelper
			{
				/// <summary>
				/// Scalars are copied even when zero. pos and move_to become null when src's are
				/// null; otherwise they are filled through Point3Helper.Copy into dest's own
				/// Point3, which is created if dest has none.
				/// </summary>
				public static void Copy(MsgConfirmUseSkill dest, MsgConfirmUseSkill src)
				{
					dest.target_eid = src.target_eid;
					dest.target_etype = src.target_etype;
					if(src.pos == null)
					dest.pos = null;
					else
					{
					if(dest.pos == null)
					dest.pos = new Point3();
					Point3Helper.Copy(dest.pos, src.pos);
					}
					dest.context = src.context;
					if(src.move_to == null)
					dest.move_to = null;
					else
					{
					if(dest.move_to == null)
					dest.move_to = new Point3();
					Point3Helper.Copy(dest.move_to, src.move_to);
					}
					dest.hurt_angle = src.hurt_angle;
					dest.hit_times = src.hit_times;
					dest.bullet_src_uid = src.bullet_src_uid;
					dest.bullet_id = src.bullet_id;
					dest.need_change_pos_flag = src.need_change_pos_flag;
					dest.hited_trace_id = src.hited_trace_id;
					dest.hited_track_angle = src.hited_track_angle;
					dest.hited_track_pos_x = src.hited_track_pos_x;
					dest.hited_track_pos_z = src.hited_track_pos_z;
				}

				/// <summary>
				/// A zero in src keeps dest's value, so no field can be cleared by Merge. For
				/// example, dest.hit_times 3 merged with src.hit_times 0 stays 3, while
				/// src.hit_times 4 gives 4.
				/// </summary>
				public static void Merge(MsgConfirmUseSkill dest, MsgConfirmUseSkill src)
				{
					if(src.target_eid != 0) 
					{
					dest.target_eid = src.target_eid;
					}
					if(src.target_etype != 0) 
					{
					dest.target_etype = src.target_etype;
					}
					// A null src.pos leaves dest.pos as it was, even if that is null; a non-null
					// one is merged into dest's Point3, which is created first when missing.
					if(src.pos != null) 
					{
					if(dest.pos == null)
					dest.pos = new Point3();
					Point3Helper.Merge(dest.pos, src.pos);
					}
					if(src.context != 0) 
					{
					dest.context = src.context;
					}
					if(src.move_to != null) 
					{
					if(dest.move_to == null)
					dest.move_to = new Point3();
					Point3Helper.Merge(dest.move_to, src.move_to);
					}
					if(src.hurt_angle != 0) 
					{
					dest.hurt_angle = src.hurt_angle;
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
					if(src.need_change_pos_flag != 0) 
					{
					dest.need_change_pos_flag = src.need_change_pos_flag;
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
