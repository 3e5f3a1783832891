/*
 * Field-by-field Copy and Merge for MsgBroadCastUseSkill, with the three positions pos, caster_pos
 * and skill_move_pos handled through Point3Helper.
 */
using UnityEngine;
using ProtoBuf;
using XLua;

		namespace game_common.net_msg
		{
			public class MsgBroadCastUseSkillHelper
			{
				/// <summary>
				/// Every scalar is assigned, zeros included. A null position in src sets dest's to
				/// null, and a non-null one is copied into dest's own Point3, which is made new
				/// only when dest's is null.
				/// </summary>
				public static void Copy(MsgBroadCastUseSkill dest, MsgBroadCastUseSkill src)
				{
					dest.skill_id = src.skill_id;
					dest.sub_skill_id = src.sub_skill_id;
					dest.cast_eid = src.cast_eid;
					dest.cast_etype = src.cast_etype;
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
					dest.casting_id = src.casting_id;
					if(src.caster_pos == null)
					dest.caster_pos = null;
					else
					{
					if(dest.caster_pos == null)
					dest.caster_pos = new Point3();
					Point3Helper.Copy(dest.caster_pos, src.caster_pos);
					}
					if(src.skill_move_pos == null)
					dest.skill_move_pos = null;
					else
					{
					if(dest.skill_move_pos == null)
					dest.skill_move_pos = new Point3();
					Point3Helper.Copy(dest.skill_move_pos, src.skill_move_pos);
					}
					dest.lock_type = src.lock_type;
					dest.xinfo = src.xinfo;
					dest.yinfo = src.yinfo;
					dest.confirmid = src.confirmid;
					dest.is_carom = src.is_carom;
				}

				/// <summary>
				/// Only nonzero scalars and non-null positions from src are applied, so dest keeps
				/// its values wherever src is zero or null. For example, dest.lock_type 2 merged
				/// with src.lock_type 0 stays 2.
				/// </summary>
				public static void Merge(MsgBroadCastUseSkill dest, MsgBroadCastUseSkill src)
				{
					if(src.skill_id != 0) 
					{
					dest.skill_id = src.skill_id;
					}
					if(src.sub_skill_id != 0) 
					{
					dest.sub_skill_id = src.sub_skill_id;
					}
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
					// Positions are merged into dest's Point3 through Point3Helper.Merge rather
					// than replaced, and dest's Point3 is created first if it is null.
					if(src.pos != null) 
					{
					if(dest.pos == null)
					dest.pos = new Point3();
					Point3Helper.Merge(dest.pos, src.pos);
					}
					if(src.casting_id != 0) 
					{
					dest.casting_id = src.casting_id;
					}
					if(src.caster_pos != null) 
					{
					if(dest.caster_pos == null)
					dest.caster_pos = new Point3();
					Point3Helper.Merge(dest.caster_pos, src.caster_pos);
					}
					if(src.skill_move_pos != null) 
					{
					if(dest.skill_move_pos == null)
					dest.skill_move_pos = new Point3();
					Point3Helper.Merge(dest.skill_move_pos, src.skill_move_pos);
					}
					if(src.lock_type != 0) 
					{
					dest.lock_type = src.lock_type;
					}
					if(src.xinfo != 0) 
					{
					dest.xinfo = src.xinfo;
					}
					if(src.yinfo != 0) 
					{
					dest.yinfo = src.yinfo;
					}
					if(src.confirmid != 0) 
					{
					dest.confirmid = src.confirmid;
					}
					if(src.is_carom != 0) 
					{
					dest.is_carom = src.is_carom;
					}
				}
			}
		}
