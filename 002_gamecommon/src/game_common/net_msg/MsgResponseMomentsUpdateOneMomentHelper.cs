/*
 * Deep-copies or merges the nested moment_data through MomentsPerDataHelper, then handles the
 * scalar update_type.
 */
using ProtoBuf;
using ProtoBuf.Net;


namespace game_common.net_msg
{
	public class MsgResponseMomentsUpdateOneMomentHelper
	{
		public static void Copy(MsgResponseMomentsUpdateOneMoment dest, MsgResponseMomentsUpdateOneMoment src)
		{
			// Copy sets dest.moment_data to null when src has none. Merge keeps dest's value and
			// merges field by field only when src has moment_data.
			if( src.moment_data == null)
				dest.moment_data = null;
			else
			{
				if( dest.moment_data == null)
					dest.moment_data = new MomentsPerData();
				MomentsPerDataHelper.Copy(dest.moment_data, src.moment_data);
			}
			dest.update_type = src.update_type;
		}	

		public static void Merge(MsgResponseMomentsUpdateOneMoment dest, MsgResponseMomentsUpdateOneMoment src)
		{
			if( src.moment_data != null)
			{
				if( dest.moment_data == null)
					dest.moment_data = new MomentsPerData();
				MomentsPerDataHelper.Merge(dest.moment_data, src.moment_data);
			}
			// A zero update_type in src leaves dest's value unchanged.
			if(src.update_type != 0)
				dest.update_type = src.update_type;
		}	

	}
}
