/*
 * Copy and Merge for MsgRequestUpdatePosByUseSkill, covering five numeric fields and the two
 * positions caster_pos and skill_move_pos.
 */
using UnityEngine;
using ProtoBuf;
using XLua;

		namespace game_common.net_msg
		{
			public class MsgRequestUpdatePosByUseSkillHelper
			{
				/// <summary>
				/// Numeric fields are copied even when zero. caster_pos and skill_move_pos are set
				/// to null when src's are null; otherwise they are filled through Point3Helper.Copy
				/// into dest's own Point3, which is created only when dest has none.
				/// </summary>
				public static void Copy(MsgRequestUpdatePosByUseSkill dest, MsgRequestUpdatePosByUseSkill src)
				{
					dest.cast_eid = src.cast_eid;
					dest.cast_etype = src.cast_etype;
					dest.skill_id = src.skill_id;
					dest.sub_skill_id = src.sub_skill_id;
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
				}

				/// <summary>
				/// Zero numbers and null positions in src leave dest untouched. For example,
				/// dest.casting_id 9 merged with src.casting_id 0 stays 9. A non-null
				/// src.caster_pos is merged through Point3Helper.Merge into dest's Point3, which is
				/// created first if dest has none.
				/// </summary>
				public static void Merge(MsgRequestUpdatePosByUseSkill dest, MsgRequestUpdatePosByUseSkill src)
				{
					if(src.cast_eid != 0) 
					{
					dest.cast_eid = src.cast_eid;
					}
					if(src.cast_etype != 0) 
					{
					dest.cast_etype = src.cast_etype;
					}
					if(src.skill_id != 0) 
					{
					dest.skill_id = src.skill_id;
					}
					if(src.sub_skill_id != 0) 
					{
					dest.sub_skill_id = src.sub_skill_id;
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
				}
			}
		}
