/*
 * Copy mirrors src into dest, including a null boatdata, and reuses dest's existing
 * SyncPlayerBoatData when one is present. Merge never clears boatdata: a null in src leaves dest's
 * object as it is. result, reason and optype change only when non-zero.
 */
using UnityEngine;
using XLua;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
	public class MsgResponseBoatListHelper
	{
		public static void Copy(MsgResponseBoatList dest, MsgResponseBoatList src)
		{
			if(src.boatdata==null)
			{
				dest.boatdata=null;
			}
			else
			{
				if(dest.boatdata==null)
					dest.boatdata=new SyncPlayerBoatData();
				SyncPlayerBoatDataHelper.Copy(dest.boatdata,src.boatdata);
			}
			dest.result = src.result;
			dest.reason = src.reason;
			dest.optype = src.optype;

		}
		public static void Merge(MsgResponseBoatList dest, MsgResponseBoatList src)
		{
			if(src.boatdata!=null)
			{
				if(dest.boatdata==null)
					dest.boatdata=new SyncPlayerBoatData();
				SyncPlayerBoatDataHelper.Merge(dest.boatdata,src.boatdata);
			}

			if (src.result != 0)
				dest.result = src.result;
			if (src.reason != 0)
				dest.reason = src.reason;
			if (src.optype != 0)
				dest.optype = src.optype;

		}
	}
}
