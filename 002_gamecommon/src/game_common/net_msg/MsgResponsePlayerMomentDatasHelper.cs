/*
 * Copies or merges a player's moment profile, made of plain numbers and strings plus three nested
 * objects: player_icon, location and appearance_data, each handled by its own helper. Copy mirrors
 * src, setting to null any nested part that src lacks and otherwise reusing or creating dest's
 * instance. Merge takes only non-zero numbers, non-empty strings and non-null nested parts, so it
 * can fill in or update a profile but cannot clear any field.
 */
using ProtoBuf;
using ProtoBuf.Net;


namespace game_common.net_msg
{
	public class MsgResponsePlayerMomentDatasHelper
	{
		public static void Copy(MsgResponsePlayerMomentDatas dest, MsgResponsePlayerMomentDatas src)
		{
			dest.player_id = src.player_id;
			dest.player_name = src.player_name;
			if( src.player_icon == null)
				dest.player_icon = null;
			else
			{
				if( dest.player_icon == null)
					dest.player_icon = new MomentPlayerIcon();
				MomentPlayerIconHelper.Copy(dest.player_icon, src.player_icon);
			}
			dest.player_model_id = src.player_model_id;
			dest.popularity = src.popularity;
			// location uses the same CityMomentInfo type and helper that the request messages use
			// for city data.
			if( src.location == null)
				dest.location = null;
			else
			{
				if( dest.location == null)
					dest.location = new CityMomentInfo();
				CityMomentInfoHelper.Copy(dest.location, src.location);
			}
			dest.level = src.level;
			dest.career = src.career;
			dest.description = src.description;
			dest.server_id = src.server_id;
			if( src.appearance_data == null)
				dest.appearance_data = null;
			else
			{
				if( dest.appearance_data == null)
					dest.appearance_data = new PlayerAppearanceData();
				PlayerAppearanceDataHelper.Copy(dest.appearance_data, src.appearance_data);
			}
		}	

		public static void Merge(MsgResponsePlayerMomentDatas dest, MsgResponsePlayerMomentDatas src)
		{
			// For example, a src with player_id 0, level 12 and description "" merged over a dest
			// with id 8, level 10 and description "hi" gives id 8, level 12 and "hi".
			if(src.player_id != 0)
				dest.player_id = src.player_id;
			if(src.player_name != "")
				dest.player_name = src.player_name;
			if( src.player_icon != null)
			{
				if( dest.player_icon == null)
					dest.player_icon = new MomentPlayerIcon();
				MomentPlayerIconHelper.Merge(dest.player_icon, src.player_icon);
			}
			if(src.player_model_id != 0)
				dest.player_model_id = src.player_model_id;
			if(src.popularity != 0)
				dest.popularity = src.popularity;
			if( src.location != null)
			{
				if( dest.location == null)
					dest.location = new CityMomentInfo();
				CityMomentInfoHelper.Merge(dest.location, src.location);
			}
			if(src.level != 0)
				dest.level = src.level;
			if(src.career != 0)
				dest.career = src.career;
			if(src.description != "")
				dest.description = src.description;
			if(src.server_id != 0)
				dest.server_id = src.server_id;
			// A null appearance_data in src leaves dest's appearance_data in place rather than
			// removing it.
			if( src.appearance_data != null)
			{
				if( dest.appearance_data == null)
					dest.appearance_data = new PlayerAppearanceData();
				PlayerAppearanceDataHelper.Merge(dest.appearance_data, src.appearance_data);
			}
		}	

	}
}
