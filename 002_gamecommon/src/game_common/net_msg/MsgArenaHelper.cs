/*
 * Provides Copy and Merge for the arena messages. Copy assigns every field, and Merge takes only
 * non-zero source values. Both rebuild dest.awards from new ArenaDataAward instances copied from
 * the source list.
 */
namespace game_common.net_msg
{
	public class ArenaDataAwardHelper
	{
		public static void Copy(ArenaDataAward dest, ArenaDataAward src)
		{
			dest.config_id = src.config_id;
			dest.state = src.state;
		}
		public static void Merge(ArenaDataAward dest, ArenaDataAward src)
		{
			if(src.config_id != 0)
			dest.config_id = src.config_id;
			if(src.state != 0)
			dest.state = src.state;
		}
	}

	public class ArenaDataHelper
	{
		public static void Copy(ArenaData dest, ArenaData src)
		{
			dest.rank = src.rank;
			dest.day_challenge_times = src.day_challenge_times;
			dest.can_challenge_time = src.can_challenge_time;
			dest.awards.Clear();
			foreach (ArenaDataAward item in src.awards) {
				// A new award per entry keeps dest's list independent of src's objects.
				ArenaDataAward newItem = new ArenaDataAward();
				ArenaDataAwardHelper.Copy(newItem, item);
				dest.awards.Add(newItem);
			}
		}
		public static void Merge(ArenaData dest, ArenaData src)
		{
			if(src.rank != 0)
			dest.rank = src.rank;
			if(src.day_challenge_times != 0)
			dest.day_challenge_times = src.day_challenge_times;
			if(src.can_challenge_time != 0)
			dest.can_challenge_time = src.can_challenge_time;
			// The award list is cleared even in Merge, so src's list replaces dest's, and an empty
			// src.awards leaves dest with no awards.
			dest.awards.Clear();
			foreach (ArenaDataAward item in src.awards) {
				ArenaDataAward newItem = new ArenaDataAward();
				ArenaDataAwardHelper.Copy(newItem, item);
				dest.awards.Add(newItem);
			}
		}
	}
}
