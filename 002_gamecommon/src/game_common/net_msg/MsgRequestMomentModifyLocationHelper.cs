/*
 * Copies or merges the nested city_info through CityMomentInfoHelper, creating dest's instance
 * when it is missing.
 */
using ProtoBuf;
using ProtoBuf.Net;


namespace game_common.net_msg
{
	public class MsgRequestMomentModifyLocationHelper
	{
		public static void Copy(MsgRequestMomentModifyLocation dest, MsgRequestMomentModifyLocation src)
		{
			// Copy mirrors a null source by setting dest's city_info to null. Merge instead leaves
			// dest's city_info alone when src has none.
			if( src.city_info == null)
				dest.city_info = null;
			else
			{
				if( dest.city_info == null)
					dest.city_info = new CityMomentInfo();
				CityMomentInfoHelper.Copy(dest.city_info, src.city_info);
			}
		}	

		public static void Merge(MsgRequestMomentModifyLocation dest, MsgRequestMomentModifyLocation src)
		{
			if( src.city_info != null)
			{
				if( dest.city_info == null)
					dest.city_info = new CityMomentInfo();
				CityMomentInfoHelper.Merge(dest.city_info, src.city_info);
			}
		}	

	}
}
