/*
 * Copies tbllog_PetCreateLog values field by field, either wholly with Copy or selectively with
 * Merge, which skips src fields that hold 0 or the empty string; the two methods are independent
 * and share no state.
 */
namespace game_common.net_msg
{
	public class tbllog_PetCreateLogHelper
	{
		/// <summary>
		/// Every field is assigned, including those that are zero or empty in src.
		/// </summary>
		public static void Copy(tbllog_PetCreateLog dest, tbllog_PetCreateLog src)
		{
			dest.id = src.id;
			dest.role_id = src.role_id;
			dest.role_name = src.role_name;
			dest.pet_name = src.pet_name;
			dest.pet_id = src.pet_id;
			dest.pet_create_id = src.pet_create_id;
			dest.get_type = src.get_type;
			dest.is_var = src.is_var;
			dest.skill_num = src.skill_num;
			dest.pet_level = src.pet_level;
			dest.pet_skill = src.pet_skill;
			dest.log_time = src.log_time;
		}
		/// <summary>
		/// Each field is checked on its own, so a src carrying only pet_level 3 and a log_time
		/// changes just those two fields of dest and keeps the rest.
		/// </summary>
		public static void Merge(tbllog_PetCreateLog dest, tbllog_PetCreateLog src)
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
			if (src.pet_create_id != 0u)
			{
				dest.pet_create_id = src.pet_create_id;
			}
			if (src.get_type != 0u)
			{
				dest.get_type = src.get_type;
			}
			if (src.is_var != 0u)
			{
				dest.is_var = src.is_var;
			}
			if (src.skill_num != 0u)
			{
				dest.skill_num = src.skill_num;
			}
			if (src.pet_level != 0u)
			{
				dest.pet_level = src.pet_level;
			}
			if (src.pet_skill != "")
			{
				dest.pet_skill = src.pet_skill;
			}
			if (src.log_time != 0u)
			{
				dest.log_time = src.log_time;
			}
		}
	}
}
