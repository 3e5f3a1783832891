/*
 * Copies or merges one YardData into another. Copy overwrites every scalar field. Merge overwrites
 * a scalar only when the source value is non-zero, so zero acts as "not set" and cannot clear a
 * dest field. Both methods rebuild yard_info from new DecorateInfo objects filled by
 * DecorateInfoHelper.Copy, so dest never shares element objects with src.
 */
namespace game_common.net_msg
{
    public class YardDataHelper
    {
        public static void Copy(YardData dest, YardData src)
        {
            dest.owner_id = src.owner_id;
            dest.mate_id = src.mate_id;
            dest.yard_id = src.yard_id;
            dest.owner_exp = src.owner_exp;
            dest.mate_exp = src.mate_exp;
            dest.yard_exp = src.yard_exp;
            dest.yard_level = src.yard_level;
            dest.unlock_1 = src.unlock_1;
            dest.unlock_2 = src.unlock_2;
            dest.status = src.status;
            // Elements are duplicated rather than added by reference, so later changes to a src
            // entry do not show up in dest.
            dest.yard_info.Clear();
            foreach (DecorateInfo src_yard_info in src.yard_info)
	        {
                DecorateInfo dest_yard_info = new DecorateInfo();
                DecorateInfoHelper.Copy(dest_yard_info, src_yard_info);
                dest.yard_info.Add(dest_yard_info);
	        }
        }

        public static void Merge(YardData dest, YardData src)
        {
            // For example, src.yard_level 0 with dest.yard_level 3 keeps 3, while src.yard_level 4
            // sets 4.
            if (src.owner_id != 0)
	        {
                dest.owner_id = src.owner_id;
	        }

            if (src.mate_id != 0)
	        {
                dest.mate_id = src.mate_id;
	        }

            if (src.yard_id != 0)
	        {
                dest.yard_id = src.yard_id;
	        }

            if (src.owner_exp != 0)
	        {
                dest.owner_exp = src.owner_exp;
	        }

            if (src.mate_exp != 0)
	        {
                dest.mate_exp = src.mate_exp;
	        }

            if (src.yard_exp != 0)
	        {
                dest.yard_exp = src.yard_exp;
	        }

            if (src.yard_level != 0)
	        {
                dest.yard_level = src.yard_level;
	        }

            if (src.unlock_1 != 0)
	        {
                dest.unlock_1 = src.unlock_1;
	        }

            if (src.unlock_2 != 0)
	        {
                dest.unlock_2 = src.unlock_2;
	        }

            if (src.status != 0)
	        {
                dest.status = src.status;
	        }

            // yard_info is replaced whole even during Merge. Entries are not merged pairwise, and
            // an empty src.yard_info leaves dest.yard_info empty.
            dest.yard_info.Clear();
            foreach (DecorateInfo src_yard_info in src.yard_info)
	        {
                DecorateInfo dest_yard_info = new DecorateInfo();
                DecorateInfoHelper.Copy(dest_yard_info, src_yard_info);
                dest.yard_info.Add(dest_yard_info);
	        }
        }
    }
}
