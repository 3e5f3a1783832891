/*
 * Copy assigns all twelve TrialData fields from src to dest. Merge assigns a field only when the
 * src value is nonzero or, for challengename, not "". Both methods leave extend and
 * mUpdateFieldFlag alone, and neither calls DispatchFieldUpdate.
 */
using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;
using global::XLua;
namespace game_common.net_msg
{
	public class TrialDataHelper
	{
		public static void Copy(TrialData dest, TrialData src)
		{
			dest.mission_num = src.mission_num;
			dest.ishard = src.ishard;
			dest.isfinish = src.isfinish;
			dest.isgetaward = src.isgetaward;
			// Copying the string reference is enough, because .NET strings are immutable.
			dest.challengename = src.challengename;
			dest.challengeid = src.challengeid;
			dest.challenmodelid = src.challenmodelid;
			dest.challentype = src.challentype;
			dest.failcount = src.failcount;
			dest.refresh_time = src.refresh_time;
			dest.refresh_count = src.refresh_count;
			dest.isfail = src.isfail;
		}
		
		/// <summary>
		/// Merge cannot clear a field: dest.refresh_count 4 merged with src 0 stays 4, while
		/// merging with src 2 gives 2.
		/// </summary>
		public static void Merge(TrialData dest, TrialData src)
		{
			if (src.mission_num != 0){
				dest.mission_num = src.mission_num;
			}
			if (src.ishard != 0){
				dest.ishard = src.ishard;
			}
			if (src.isfinish != 0){
				dest.isfinish = src.isfinish;
			}
			if (src.isgetaward != 0){
				dest.isgetaward = src.isgetaward;
			}
			if (src.challengename != ""){
				dest.challengename = src.challengename;
			}
			if (src.challengeid != 0){
				dest.challengeid = src.challengeid;
			}
			if (src.challenmodelid != 0){
				dest.challenmodelid = src.challenmodelid;
			}
			if (src.challentype != 0){
				dest.challentype = src.challentype;
			}
			if (src.failcount != 0){
				dest.failcount = src.failcount;
			}
			if (src.refresh_time != 0){
				dest.refresh_time = src.refresh_time;
			}
			if (src.refresh_count != 0){
				dest.refresh_count = src.refresh_count;
			}
			if (src.isfail != 0){
				dest.isfail = src.isfail;
			}
		}
	}
}
