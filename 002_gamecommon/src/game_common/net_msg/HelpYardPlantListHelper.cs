/*
 * Copy and Merge both replace dest's yard_id list with the source's ids in the same order. The two
 * methods therefore behave identically, and an empty source list empties dest.
 */
namespace game_common.net_msg
{
    public class HelpYardPlantListHelper
    {
        public static void Copy(HelpYardPlantList dest, HelpYardPlantList src)
        {
            dest.yard_id.Clear();
            foreach (int src_yard_id in src.yard_id)
	        {
                dest.yard_id.Add(src_yard_id);
	        }
        }

        public static void Merge(HelpYardPlantList dest, HelpYardPlantList src)
        {
            dest.yard_id.Clear();
            foreach (int src_yard_id in src.yard_id)
	        {
                dest.yard_id.Add(src_yard_id);
	        }
        }
    }
}
