/*
 * Copy and Merge for MsgRequestSkillMove. Copy assigns every field and copies pos into dest's own
 * Point3, or sets it to null when src's is null. Merge applies only nonzero fields and a non-null
 * pos, so dest.skill_id 5 merged with src.skill_id 0 stays 5.
 */
using UnityEngine;
using ProtoBuf;
using XLua;

		namespace game_common.net_msg
		{
			public class MsgRequestSkillMoveHelper
			{
				public static void Copy(MsgRequestSkillMove dest, MsgRequestSkillMove src)
				{
					dest.cast_eid = src.cast_eid;
					dest.target_eid = src.target_eid;
					dest.skill_id = src.skill_id;
					dest.sub_skill_id = src.sub_skill_id;
					if(src.pos == null)
					dest.pos = null;
					else
					{
					if(dest.pos == null)
					dest.pos = new Point3();
					Point3Helper.Copy(dest.pos, src.pos);
					}
					dest.casting_id = src.casting_id;
				}

				public static void Merge(MsgRequestSkillMove dest, MsgRequestSkillMove src)
				{
					if(src.cast_eid != 0) 
					{
					dest.cast_eid = src.cast_eid;
					}
					if(src.target_eid != 0) 
					{
					dest.target_eid = src.target_eid;
					}
					if(src.skill_id != 0) 
					{
					dest.skill_id = src.skill_id;
					}
					if(src.sub_skill_id != 0) 
					{
					dest.sub_skill_id = src.sub_skill_id;
					}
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
				}
			}
		}
