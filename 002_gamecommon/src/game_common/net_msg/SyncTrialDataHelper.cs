/*
 * Copy sets all ten SyncTrialData fields on dest from src. Merge copies each field only when src
 * holds a non-default value, meaning nonzero for ints and not "" for challengename. Neither method
 * touches extend or mUpdateFieldFlag.
 */
using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;
using global::XLua;
namespace game_common.net_msg
{
	public class SyncTrialDataHelper
	{
		public static void Copy(SyncTrialData dest, SyncTrialData src)
		{
			dest.mission_num = src.mission_num;
			dest.ishard = src.ishard;
			// Strings are immutable, so sharing the reference does not tie later changes on one
			// object to the other.
			dest.challengename = src.challengename;
			dest.failcount = src.failcount;
			dest.state = src.state;
			dest.refresh_count = src.refresh_count;
			dest.challenmodelid = src.challenmodelid;
			dest.challentype = src.challentype;
			dest.isfail = src.isfail;
			dest.challengeid = src.challengeid;
		}
		
		/// <summary>
		/// Merge cannot reset a field to 0 or "": with dest.failcount 2 and src.failcount 0, dest
		/// keeps 2.
		/// </summary>
		public static void Merge(SyncTrialData dest, SyncTrialData src)
		{
			if (src.mission_num != 0){
				dest.mission_num = src.mission_num;
			}
			if (src.ishard != 0){
				dest.ishard = src.ishard;
			}
			if (src.challengename != ""){
				dest.challengename = src.challengename;
			}
			if (src.failcount != 0){
				dest.failcount = src.failcount;
			}
			if (src.state != 0){
				dest.state = src.state;
			}
			if (src.refresh_count != 0){
				dest.refresh_count = src.refresh_count;
			}
			if (src.challenmodelid != 0){
				dest.challenmodelid = src.challenmodelid;
			}
			if (src.challentype != 0){
				dest.challentype = src.challentype;
			}
			if (src.isfail != 0){
				dest.isfail = src.isfail;
			}
			if (src.challengeid != 0){
				dest.challengeid = src.challengeid;
			}
		}
	}
}
