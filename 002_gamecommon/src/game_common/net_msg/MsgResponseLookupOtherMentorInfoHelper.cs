/*
 * Copy and Merge transfer a mentor profile from src to dest. Both clear master_list and
 * disciple_list and refill them with new elements built by the element helpers, so dest does not
 * share entries with src. Copy then assigns every scalar field. Merge assigns a scalar only when
 * src holds a non-zero number or a non-empty string.
 */
namespace game_common.net_msg
{
    public class MsgResponseLookupOtherMentorInfoHelper
	{	
		public static void Copy(MsgResponseLookupOtherMentorInfo dest, MsgResponseLookupOtherMentorInfo src)
		{
			dest.result = src.result;			
			// Clearing before adding stops dest from keeping entries from an earlier copy. With
			// two masters in src, dest ends up with exactly two.
			dest.master_list.Clear();
	        System.Collections.Generic.List<SyncMentorMasterData> mylist =  src.master_list;
	        foreach (var vlist in mylist)
	        {
	            var tmplist = new SyncMentorMasterData();
	            SyncMentorMasterDataHelper.Copy(tmplist, vlist);
	            dest.master_list.Add(tmplist);
			}
			dest.disciple_list.Clear();
	        System.Collections.Generic.List<SyncMentorDiscipleData> mylist2 =  src.disciple_list;
	        foreach (var vlist in mylist2)
	        {
	            var tmplist = new SyncMentorDiscipleData();
	            SyncMentorDiscipleDataHelper.Copy(tmplist, vlist);
	            dest.disciple_list.Add(tmplist);
			}
			dest.gardener_point = src.gardener_point;			
			dest.player_id = src.player_id;			
			dest.name = src.name;			
			dest.career = src.career;			
			dest.model_id = src.model_id;			
			dest.level = src.level;			
			dest.pic_url = src.pic_url;			
			dest.total_score = src.total_score;			
			dest.history_total_master_num = src.history_total_master_num;			
			dest.history_total_disciple_num = src.history_total_disciple_num;			
			dest.bill_board = src.bill_board;			
			dest.hist_gardener_point = src.hist_gardener_point;			
		}

		public static void Merge(MsgResponseLookupOtherMentorInfo dest, MsgResponseLookupOtherMentorInfo src)
		{
			if (src.result != 0)
				dest.result = src.result;
			// The lists are replaced even in Merge. A src with empty lists therefore empties
			// dest's lists, while its zero scalars leave dest's values intact.
			dest.master_list.Clear();
	        System.Collections.Generic.List<SyncMentorMasterData> mylist =  src.master_list;
	        foreach (var vlist in mylist)
	        {
	            var tmplist = new SyncMentorMasterData();
	            SyncMentorMasterDataHelper.Copy(tmplist, vlist);
	            dest.master_list.Add(tmplist);
			}
			dest.disciple_list.Clear();
	        System.Collections.Generic.List<SyncMentorDiscipleData> mylist2 =  src.disciple_list;
	        foreach (var vlist in mylist2)
	        {
	            var tmplist = new SyncMentorDiscipleData();
	            SyncMentorDiscipleDataHelper.Copy(tmplist, vlist);
	            dest.disciple_list.Add(tmplist);
			}
			// Each scalar is checked on its own. With dest.level 30 and src.level 0, dest keeps
			// 30; with src.level 31, dest becomes 31. As a result, Merge can never reset a field
			// to zero or to an empty string.
			if (src.gardener_point != 0)
				dest.gardener_point = src.gardener_point;
			if (src.player_id != 0)
				dest.player_id = src.player_id;
			if (src.name != "")
				dest.name = src.name;
			if (src.career != 0)
				dest.career = src.career;
			if (src.model_id != 0)
				dest.model_id = src.model_id;
			if (src.level != 0)
				dest.level = src.level;
			if (src.pic_url != "")
				dest.pic_url = src.pic_url;
			if (src.total_score != 0)
				dest.total_score = src.total_score;
			if (src.history_total_master_num != 0)
				dest.history_total_master_num = src.history_total_master_num;
			if (src.history_total_disciple_num != 0)
				dest.history_total_disciple_num = src.history_total_disciple_num;
			if (src.bill_board != "")
				dest.bill_board = src.bill_board;
			if (src.hist_gardener_point != 0)
				dest.hist_gardener_point = src.hist_gardener_point;
		}
    }
}
