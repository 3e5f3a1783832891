/*
 * Handles two nested parts in turn: req_data through MomentRequestUpdateOpHelper and city_code
 * through CityMomentInfoHelper, each independent of the other.
 */
using ProtoBuf;
using ProtoBuf.Net;


namespace game_common.net_msg
{
	public class MsgRequestMomentsInCityHelper
	{
		public static void Copy(MsgRequestMomentsInCity dest, MsgRequestMomentsInCity src)
		{
			if( src.req_data == null)
				dest.req_data = null;
			else
			{
				if( dest.req_data == null)
					dest.req_data = new MomentRequestUpdateOp();
				MomentRequestUpdateOpHelper.Copy(dest.req_data, src.req_data);
			}
			// city_code holds a CityMomentInfo object rather than a plain value. It is deep-copied
			// like req_data and set to null when the source is null.
			if( src.city_code == null)
				dest.city_code = null;
			else
			{
				if( dest.city_code == null)
					dest.city_code = new CityMomentInfo();
				CityMomentInfoHelper.Copy(dest.city_code, src.city_code);
			}
		}	

		/// <summary>
		/// Merge skips any source part that is null, so only the parts that are present change
		/// dest.
		/// </summary>
		public static void Merge(MsgRequestMomentsInCity dest, MsgRequestMomentsInCity src)
		{
			if( src.req_data != null)
			{
				if( dest.req_data == null)
					dest.req_data = new MomentRequestUpdateOp();
				MomentRequestUpdateOpHelper.Merge(dest.req_data, src.req_data);
			}
			if( src.city_code != null)
			{
				if( dest.city_code == null)
					dest.city_code = new CityMomentInfo();
				CityMomentInfoHelper.Merge(dest.city_code, src.city_code);
			}
		}	

	}
}
