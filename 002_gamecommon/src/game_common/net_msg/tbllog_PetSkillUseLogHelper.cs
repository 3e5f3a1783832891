/*
 * Field-by-field transfer between two tbllog_PetSkillUseLog objects: Copy takes every value from
 * src, while Merge takes only values that are not 0 or "" and keeps dest's value otherwise.
 */
namespace game_common.net_msg
{
	public class tbllog_PetSkillUseLogHelper
	{
		/// <summary>
		/// Afterwards dest holds src's values in all eleven listed fields, zeros included.
		/// </summary>
		public static void Copy(tbllog_PetSkillUseLog dest, tbllog_PetSkillUseLog src)
		{
			dest.id = src.id;
			dest.role_id = src.role_id;
			dest.role_name = src.role_name;
			dest.pet_name = src.pet_name;
			dest.pet_id = src.pet_id;
			dest.use_type = src.use_type;
			dest.use_skill_id = src.use_skill_id;
			dest.be_replace_skill_id = src.be_replace_skill_id;
			dest.skill_num = src.skill_num;
			dest.is_var = src.is_var;
			dest.log_time = src.log_time;
		}
		/// <summary>
		/// Because 0 counts as unset here, a merge cannot clear be_replace_skill_id: with dest at
		/// 40 and src at 0, dest stays 40.
		/// </summary>
		public static void Merge(tbllog_PetSkillUseLog dest, tbllog_PetSkillUseLog src)
		{
			if (src.id != 0u)
			{
				dest.id = src.id;
			}
			if (src.role_id != 0u)
			{
				dest.role_id = src.role_id;
			}
			if (src.role_name != "")
			{
				dest.role_name = src.role_name;
			}
			if (src.pet_name != "")
			{
				dest.pet_name = src.pet_name;
			}
			if (src.pet_id != 0u)
			{
				dest.pet_id = src.pet_id;
			}
			if (src.use_type != 0u)
			{
				dest.use_type = src.use_type;
			}
			if (src.use_skill_id != 0u)
			{
				dest.use_skill_id = src.use_skill_id;
			}
			if (src.be_replace_skill_id != 0u)
			{
				dest.be_replace_skill_id = src.be_replace_skill_id;
			}
			if (src.skill_num != 0u)
			{
				dest.skill_num = src.skill_num;
			}
			if (src.is_var != 0u)
			{
				dest.is_var = src.is_var;
			}
			if (src.log_time != 0u)
			{
				dest.log_time = src.log_time;
			}
		}
	}
}
