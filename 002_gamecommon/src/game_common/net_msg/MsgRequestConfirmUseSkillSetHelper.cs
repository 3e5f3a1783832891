/*
 * Copy and Merge for MsgRequestConfirmUseSkillSet, including its confirms list of
 * MsgConfirmUseSkill entries and its center_pos position.
 */
using UnityEngine;
using ProtoBuf;
using XLua;

		namespace game_common.net_msg
		{
			public class MsgRequestConfirmUseSkillSetHelper
			{
				/// <summary>
				/// dest.confirms is cleared and refilled with new MsgConfirmUseSkill objects copied
				/// through MsgConfirmUseSkillHelper.Copy, so dest's entries are separate objects
				/// from src's; both lists must be non-null. The scalars and center_pos are copied
				/// as they are, zeros and null included.
				/// </summary>
				public static void Copy(MsgRequestConfirmUseSkillSet dest, MsgRequestConfirmUseSkillSet src)
				{
					dest.casting_id = src.casting_id;
					dest.cast_eid = src.cast_eid;
					dest.cast_etype = src.cast_etype;
					dest.skill_id = src.skill_id;
					dest.sub_skill_id = src.sub_skill_id;
					dest.time = src.time;
					dest.confirms.Clear();
					foreach (MsgConfirmUseSkill tmpsrc in src.confirms)
					{
					MsgConfirmUseSkill tmpdest = new MsgConfirmUseSkill();
					MsgConfirmUseSkillHelper.Copy(tmpdest, tmpsrc);
					dest.confirms.Add(tmpdest);
					}
					if(src.center_pos == null)
					dest.center_pos = null;
					else
					{
					if(dest.center_pos == null)
					dest.center_pos = new Point3();
					Point3Helper.Copy(dest.center_pos, src.center_pos);
					}
					dest.is_carom = src.is_carom;
					dest.verify_value = src.verify_value;
					dest.config_verify_value = src.config_verify_value;
				}

				/// <summary>
				/// Scalars and center_pos skip zero and null source values, so dest keeps its own
				/// value in those cases.
				/// </summary>
				public static void Merge(MsgRequestConfirmUseSkillSet dest, MsgRequestConfirmUseSkillSet src)
				{
					if(src.casting_id != 0) 
					{
					dest.casting_id = src.casting_id;
					}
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
					if(src.time != 0) 
					{
					dest.time = src.time;
					}
					// confirms is not merged entry by entry; it is cleared and rebuilt from src as
					// in Copy, so an empty src list empties dest's list.
					dest.confirms.Clear();
					foreach (MsgConfirmUseSkill tmpsrc in src.confirms)
					{
					MsgConfirmUseSkill tmpdest = new MsgConfirmUseSkill();
					MsgConfirmUseSkillHelper.Copy(tmpdest, tmpsrc);
					dest.confirms.Add(tmpdest);
					}
					if(src.center_pos != null) 
					{
					if(dest.center_pos == null)
					dest.center_pos = new Point3();
					Point3Helper.Merge(dest.center_pos, src.center_pos);
					}
					if(src.is_carom != 0) 
					{
					dest.is_carom = src.is_carom;
					}
					if(src.verify_value != 0) 
					{
					dest.verify_value = src.verify_value;
					}
					if(src.config_verify_value != 0) 
					{
					dest.config_verify_value = src.config_verify_value;
					}
				}
			}
		}
