/*
 * Copies or merges a moment post made of text contents, a picture list, a city location and a
 * voice clip. The scalars and nested objects follow the usual split: Copy mirrors src, and Merge
 * skips empty or null source values. In both methods the picture list is rebuilt from src with a
 * new PicData for each entry, so dest never shares picture objects with src.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;


namespace game_common.net_msg
{
	public class MsgRequestSendMomentsHelper
	{
		public static void Copy(MsgRequestSendMoments dest, MsgRequestSendMoments src)
		{
			dest.contents = src.contents;
			// Clearing first makes dest.pic_data an exact deep copy of src's list. dest and src
			// must be different objects, or the source list is emptied too.
			dest.pic_data.Clear();
			System.Collections.Generic.List<game_common.net_msg.PicData> inDestpic_data =  dest.pic_data;
			System.Collections.Generic.List<game_common.net_msg.PicData> insrcpic_data =  src.pic_data;
			var InSrcIterpic_data = insrcpic_data.GetEnumerator();
			while(InSrcIterpic_data.MoveNext())
			{
				var nPic_data = new PicData();
				PicDataHelper.Copy(nPic_data, InSrcIterpic_data.Current);
				inDestpic_data.Add(nPic_data);
			}
			if( src.city_info == null)
				dest.city_info = null;
			else
			{
				if( dest.city_info == null)
					dest.city_info = new CityMomentInfo();
				CityMomentInfoHelper.Copy(dest.city_info, src.city_info);
			}
			if( src.voice_data == null)
				dest.voice_data = null;
			else
			{
				if( dest.voice_data == null)
					dest.voice_data = new ChatVoice();
				ChatVoiceHelper.Copy(dest.voice_data, src.voice_data);
			}
		}	

		public static void Merge(MsgRequestSendMoments dest, MsgRequestSendMoments src)
		{
			if(src.contents != "")
				dest.contents = src.contents;
			// Unlike contents, the pictures are replaced rather than merged: a dest with 3
			// pictures merged with a src with 0 ends with 0. Each element goes through
			// PicDataHelper.Copy, not Merge.
			dest.pic_data.Clear();
			System.Collections.Generic.List<game_common.net_msg.PicData> inDestpic_data =  dest.pic_data;
			System.Collections.Generic.List<game_common.net_msg.PicData> insrcpic_data =  src.pic_data;
			var InSrcIterpic_data = insrcpic_data.GetEnumerator();
			while(InSrcIterpic_data.MoveNext())
			{
				var nPic_data = new PicData();
				PicDataHelper.Copy(nPic_data, InSrcIterpic_data.Current);
				inDestpic_data.Add(nPic_data);
			}
			// A null city_info or voice_data in src leaves dest's part as it is.
			if( src.city_info != null)
			{
				if( dest.city_info == null)
					dest.city_info = new CityMomentInfo();
				CityMomentInfoHelper.Merge(dest.city_info, src.city_info);
			}
			if( src.voice_data != null)
			{
				if( dest.voice_data == null)
					dest.voice_data = new ChatVoice();
				ChatVoiceHelper.Merge(dest.voice_data, src.voice_data);
			}
		}	

	}
}
