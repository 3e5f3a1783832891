/*
 * Defines three protobuf-net messages, each carrying one repeated nested-message field with
 * hand-written Read and Write methods. It also defines a static Copy/Merge helper class for each
 * moments data type. Read walks field headers until the reader returns 0, appending each nested
 * item of field 1 and skipping any other field. Write emits one length-delimited field-1 entry per
 * list item. Copy overwrites each listed field of dest from src and deep-copies lists and nested
 * objects. Merge overwrites a scalar or string only when the source value is non-zero or
 * non-empty, merges nested objects recursively, but replaces lists wholesale with deep copies.
 */
using System;
using System.Collections.Generic;
namespace game_common.net_msg{
/// <summary>
/// Holds PlayerMomentsSimpleData entries as repeated field 1; its wire layout matches the two list
/// messages below apart from element type and MsgId.
/// </summary>
[global::ProtoBuf.ProtoContract(Name=@"PlayerMomentFansList")]
[Serializable]
public class PlayerMomentFansList: global::ProtoBuf.Net.Msg 
{
 /// <summary>
 /// Each new instance sets the MsgId inherited from Msg; the three messages in this file each use a
 /// different value.
 /// </summary>
 public PlayerMomentFansList()
 {
   MsgId = 3886642396;
 }
 
		/// <summary>
		/// The list is created up front, so Read can append without a null check and a message with
		/// no entries decodes to an empty list rather than null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"fans_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PlayerMomentsSimpleData> fans_list = new global::System.Collections.Generic.List<PlayerMomentsSimpleData>();
        /// <summary>
        /// Entries are appended without clearing fans_list first, so reading into an instance that
        /// already holds entries keeps the old ones ahead of the decoded ones.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int fn;
            // ReadFieldHeader returns 0 at the end of the current message, which ends the loop.
            while( (fn = reader.ReadFieldHeader()) > 0 )
                switch( fn )
                {
                        case 1:
                	                // Keeps the field number so the inner loop can go on consuming
                	                // consecutive entries of this same repeated field.
                	                int tag1 = reader.FieldNumber;
                	                // The outer loop has already read the first header.
                	                // TryReadFieldHeader consumes the next header only if it is
                	                // field 1 again, and otherwise leaves it for the outer switch.
                	                // For example, with fields 1, 1, 2 on the wire, both entries
                	                // are read here and field 2 goes to the default case.
                	                do {
                	                    // StartSubItem limits the reader to this entry's
                	                    // length-delimited bytes; the matching EndSubItem must
                	                    // follow the nested Read, or the outer reader is left
                	                    // inside the entry.
                	                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    	                var _proto = new PlayerMomentsSimpleData();
                		        _proto.Read( reader);
                                        fans_list.Add(_proto);
                                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                    } while (reader.TryReadFieldHeader(tag1)); 
                                break;
                    default:
                        // Unknown field numbers are skipped rather than treated as errors, so
                        // extra fields from a sender are ignored.
                        reader.SkipField();
                        break;
                }
        }

        public override void Write( global::ProtoBuf.ProtoWriter writer  )
        {
		    // A null list writes nothing. An empty list also writes nothing, and a reader then
		    // sees the empty list from the field initializer.
		    if(fans_list != null)
		    {
                foreach( var fans_list_i in fans_list)
		        {
		            // Each item gets its own field-1 header with the length-delimited wire type
		            // (String). This is the unpacked repeated layout that Read's do-while loop
		            // consumes.
		            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
		            // StartSubItem and EndSubItem wrap the item's own Write so the item's bytes
		            // are framed with a length prefix.
		            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(fans_list_i, writer);
                    fans_list_i.Write(writer);
		            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		        }
		    }
        }

}

/// <summary>
/// Same shape as PlayerMomentFansList, with PlayerMomentUidData entries in moment_list.
/// </summary>
[global::ProtoBuf.ProtoContract(Name=@"WorldMomentsList")]
[Serializable]
public class WorldMomentsList: global::ProtoBuf.Net.Msg 
{
 public WorldMomentsList()
 {
   MsgId = 1643789707;
 }
 
		[global::ProtoBuf.ProtoMember(1, Name=@"moment_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PlayerMomentUidData> moment_list = new global::System.Collections.Generic.List<PlayerMomentUidData>();
        /// <summary>
        /// Decodes with the same loop as PlayerMomentFansList.Read; entries are appended to
        /// moment_list in wire order and are not cleared beforehand.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int fn;
            while( (fn = reader.ReadFieldHeader()) > 0 )
                switch( fn )
                {
                        case 1:
                	                int tag1 = reader.FieldNumber;
                	                do {
                	                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    	                var _proto = new PlayerMomentUidData();
                		        _proto.Read( reader);
                                        moment_list.Add(_proto);
                                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                    } while (reader.TryReadFieldHeader(tag1)); 
                                break;
                    default:
                        reader.SkipField();
                        break;
                }
        }

        public override void Write( global::ProtoBuf.ProtoWriter writer  )
        {
		    // Mirrors Read: one field-1 sub-item per entry, and nothing when the list is null or
		    // empty.
		    if(moment_list != null)
		    {
                foreach( var moment_list_i in moment_list)
		        {
		            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
		            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(moment_list_i, writer);
                    moment_list_i.Write(writer);
		            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		        }
		    }
        }

}

/// <summary>
/// 玩家所在城市动态的UID列表
/// </summary>
[global::ProtoBuf.ProtoContract(Name=@"CityMomentsList")]
[Serializable]
public class CityMomentsList: global::ProtoBuf.Net.Msg 
{
 /// <summary>
 /// Same field layout and element type as WorldMomentsList; the MsgId set here is what differs
 /// between the two.
 /// </summary>
 public CityMomentsList()
 {
   MsgId = 2108499768;
 }
 
		[global::ProtoBuf.ProtoMember(1, Name=@"moment_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PlayerMomentUidData> moment_list = new global::System.Collections.Generic.List<PlayerMomentUidData>();
        /// <summary>
        /// Decodes exactly as WorldMomentsList.Read does, appending to moment_list.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int fn;
            while( (fn = reader.ReadFieldHeader()) > 0 )
                switch( fn )
                {
                        case 1:
                	                int tag1 = reader.FieldNumber;
                	                do {
                	                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    	                var _proto = new PlayerMomentUidData();
                		        _proto.Read( reader);
                                        moment_list.Add(_proto);
                                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                    } while (reader.TryReadFieldHeader(tag1)); 
                                break;
                    default:
                        reader.SkipField();
                        break;
                }
        }

        public override void Write( global::ProtoBuf.ProtoWriter writer  )
        {
		    if(moment_list != null)
		    {
                foreach( var moment_list_i in moment_list)
		        {
		            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
		            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(moment_list_i, writer);
                    moment_list_i.Write(writer);
		            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		        }
		    }
        }

}

/// <summary>
/// The Copy/Merge pair here sets the pattern repeated by every helper below: Copy overwrites each
/// field, and Merge keeps dest's value when src holds 0 or an empty string.
/// </summary>
public class MomentsPlayerDataHelper
{
	/// <summary>
	/// Overwrites all three fields unconditionally, so zero or empty values in src do replace
	/// dest's.
	/// </summary>
	public static void Copy (MomentsPlayerData dest, MomentsPlayerData src)
	{
		dest.player_name = src.player_name;
		dest.player_id = src.player_id;
		dest.server_id = src.server_id;
	}

	/// <summary>
	/// Treats 0 and the empty string as not set. Merging src {player_id 0, player_name "B"} into
	/// dest {player_id 5, player_name "A"} gives {5, "B"}. Merge therefore cannot reset a field to
	/// 0 or empty; Copy does that.
	/// </summary>
	public static void Merge (MomentsPlayerData dest, MomentsPlayerData src)
	{
		if (src.player_name != "") {
			dest.player_name = src.player_name;
		}
		if (src.player_id != 0) {
			dest.player_id = src.player_id;
		}
		if (src.server_id != 0) {
			dest.server_id = src.server_id;
		}
	}
}
public class LikeDataHelper
{
	/// <summary>
	/// A null like_player in src nulls dest's. Otherwise an existing dest object is reused and
	/// overwritten in place, so other holders of that reference see the new values, and a new
	/// object is created only when dest had none.
	/// </summary>
	public static void Copy (LikeData dest, LikeData src)
	{
		if (src.like_player == null) {
			dest.like_player = null;
		} else {
			if (dest.like_player == null) {
				dest.like_player = new MomentsPlayerData ();
			}
			MomentsPlayerDataHelper.Copy (dest.like_player, src.like_player);
		}
		dest.send_time = src.send_time;
	}

	/// <summary>
	/// A null src.like_player leaves dest.like_player as it was, even when that is null. A non-null
	/// one is merged field by field into dest's, which is created empty first if missing.
	/// </summary>
	public static void Merge (LikeData dest, LikeData src)
	{
		if (src.like_player != null) {
			if (dest.like_player == null) {
				dest.like_player = new MomentsPlayerData ();
			}
			MomentsPlayerDataHelper.Merge (dest.like_player, src.like_player);
		}
		if (src.send_time != 0) {
			dest.send_time = src.send_time;
		}
	}
}
public class CommentDataHelper
{
	/// <summary>
	/// Plain field-by-field overwrite with no nested objects, so nothing is allocated.
	/// </summary>
	public static void Copy (CommentData dest, CommentData src)
	{
		dest.send_player_name = src.send_player_name;
		dest.send_player_id = src.send_player_id;
		dest.comments = src.comments;
		dest.receive_player_name = src.receive_player_name;
		dest.receive_player_id = src.receive_player_id;
		dest.send_time = src.send_time;
		dest.comment_id = src.comment_id;
		dest.server_id = src.server_id;
	}

	/// <summary>
	/// Each of the eight fields follows the non-zero or non-empty test on its own, so a src
	/// carrying only comment_id and comments updates just those two fields.
	/// </summary>
	public static void Merge (CommentData dest, CommentData src)
	{
		if (src.send_player_name != "") {
			dest.send_player_name = src.send_player_name;
		}
		if (src.send_player_id != 0) {
			dest.send_player_id = src.send_player_id;
		}
		if (src.comments != "") {
			dest.comments = src.comments;
		}
		if (src.receive_player_name != "") {
			dest.receive_player_name = src.receive_player_name;
		}
		if (src.receive_player_id != 0) {
			dest.receive_player_id = src.receive_player_id;
		}
		if (src.send_time != 0) {
			dest.send_time = src.send_time;
		}
		if (src.comment_id != 0) {
			dest.comment_id = src.comment_id;
		}
		if (src.server_id != 0) {
			dest.server_id = src.server_id;
		}
	}
}
public class PicDataHelper
{
	public static void Copy (PicData dest, PicData src)
	{
		dest.pic_url = src.pic_url;
		dest.small_pic_url = src.small_pic_url;
		dest.rotation = src.rotation;
	}

	public static void Merge (PicData dest, PicData src)
	{
		if (src.pic_url != "") {
			dest.pic_url = src.pic_url;
		}
		if (src.small_pic_url != "") {
			dest.small_pic_url = src.small_pic_url;
		}
		// A rotation of 0 counts as not set, so Merge cannot bring a non-zero rotation back to 0.
		if (src.rotation != 0) {
			dest.rotation = src.rotation;
		}
	}
}
public class CityMomentInfoHelper
{
	public static void Copy (CityMomentInfo dest, CityMomentInfo src)
	{
		dest.city_code = src.city_code;
		dest.country_code = src.country_code;
		dest.province_des = src.province_des;
		dest.city_des = src.city_des;
		dest.is_hide = src.is_hide;
	}

	public static void Merge (CityMomentInfo dest, CityMomentInfo src)
	{
		if (src.city_code != 0) {
			dest.city_code = src.city_code;
		}
		if (src.country_code != 0) {
			dest.country_code = src.country_code;
		}
		if (src.province_des != "") {
			dest.province_des = src.province_des;
		}
		if (src.city_des != "") {
			dest.city_des = src.city_des;
		}
		// is_hide is compared with 0, so Merge can set it to a non-zero value but not clear it
		// back to 0.
		if (src.is_hide != 0) {
			dest.is_hide = src.is_hide;
		}
	}
}
public class MomentPlayerIconHelper
{
	public static void Copy (MomentPlayerIcon dest, MomentPlayerIcon src)
	{
		dest.pic_url = src.pic_url;
		dest.state = src.state;
		dest.small_pic_url = src.small_pic_url;
		dest.is_hide = src.is_hide;
	}

	public static void Merge (MomentPlayerIcon dest, MomentPlayerIcon src)
	{
		if (src.pic_url != "") {
			dest.pic_url = src.pic_url;
		}
		if (src.state != 0) {
			dest.state = src.state;
		}
		if (src.small_pic_url != "") {
			dest.small_pic_url = src.small_pic_url;
		}
		// As with CityMomentInfo, state and is_hide can be raised from 0 by Merge but not returned
		// to 0.
		if (src.is_hide != 0) {
			dest.is_hide = src.is_hide;
		}
	}
}
public class MomentsPerDataHelper
{
	/// <summary>
	/// Deep copy: each list is rebuilt with fresh PicData, LikeData and CommentData objects from
	/// their helpers, so later edits to src's items do not reach dest.
	/// </summary>
	public static void Copy (MomentsPerData dest, MomentsPerData src)
	{
		dest.player_name = src.player_name;
		dest.player_id = src.player_id;
		dest.player_model_id = src.player_model_id;
		dest.level = src.level;
		dest.career = src.career;
		dest.contents = src.contents;
		// Clearing before refilling leaves dest with exactly src's items. For example, if dest
		// held three pictures and src holds one, dest ends with one.
		dest.pic_data.Clear ();
		foreach (var v in src.pic_data) {
			var newv = new PicData ();
			PicDataHelper.Copy (newv, v);
			dest.pic_data.Add (newv);
		}
		dest.send_time = src.send_time;
		dest.like_list.Clear ();
		foreach (var v in src.like_list) {
			var newv = new LikeData ();
			LikeDataHelper.Copy (newv, v);
			dest.like_list.Add (newv);
		}
		dest.comment_list.Clear ();
		foreach (var v in src.comment_list) {
			var newv = new CommentData ();
			CommentDataHelper.Copy (newv, v);
			dest.comment_list.Add (newv);
		}
		dest.uid = src.uid;
		dest.commment_auto_id = src.commment_auto_id;
		// voice_data follows the same null rule as LikeData.like_player, with the nested work done
		// by ChatVoiceHelper.Copy.
		if (src.voice_data == null) {
			dest.voice_data = null;
		} else {
			if (dest.voice_data == null) {
				dest.voice_data = new ChatVoice ();
			}
			ChatVoiceHelper.Copy (dest.voice_data, src.voice_data);
		}
		if (src.city_info == null) {
			dest.city_info = null;
		} else {
			if (dest.city_info == null) {
				dest.city_info = new CityMomentInfo ();
			}
			CityMomentInfoHelper.Copy (dest.city_info, src.city_info);
		}
		dest.icon_key = src.icon_key;
		dest.server_id = src.server_id;
	}

	/// <summary>
	/// Scalars and nested objects follow the merge rule, but the three lists do not: each is
	/// cleared and rebuilt with Copy, so an empty src.pic_data leaves dest with no pictures.
	/// </summary>
	public static void Merge (MomentsPerData dest, MomentsPerData src)
	{
		if (src.player_name != "") {
			dest.player_name = src.player_name;
		}
		if (src.player_id != 0) {
			dest.player_id = src.player_id;
		}
		if (src.player_model_id != 0) {
			dest.player_model_id = src.player_model_id;
		}
		if (src.level != 0) {
			dest.level = src.level;
		}
		if (src.career != 0) {
			dest.career = src.career;
		}
		if (src.contents != "") {
			dest.contents = src.contents;
		}
		// pic_data is replaced rather than merged, and its items are deep-copied with
		// PicDataHelper.Copy, not Merge.
		dest.pic_data.Clear ();
		foreach (var v in src.pic_data) {
			var newv = new PicData ();
			PicDataHelper.Copy (newv, v);
			dest.pic_data.Add (newv);
		}
		if (src.send_time != 0) {
			dest.send_time = src.send_time;
		}
		dest.like_list.Clear ();
		foreach (var v in src.like_list) {
			var newv = new LikeData ();
			LikeDataHelper.Copy (newv, v);
			dest.like_list.Add (newv);
		}
		dest.comment_list.Clear ();
		foreach (var v in src.comment_list) {
			var newv = new CommentData ();
			CommentDataHelper.Copy (newv, v);
			dest.comment_list.Add (newv);
		}
		if (src.uid != "") {
			dest.uid = src.uid;
		}
		if (src.commment_auto_id != 0) {
			dest.commment_auto_id = src.commment_auto_id;
		}
		// voice_data and city_info are merged recursively only when src has them; otherwise dest
		// keeps its own, including null.
		if (src.voice_data != null) {
			if (dest.voice_data == null) {
				dest.voice_data = new ChatVoice ();
			}
			ChatVoiceHelper.Merge (dest.voice_data, src.voice_data);
		}
		if (src.city_info != null) {
			if (dest.city_info == null) {
				dest.city_info = new CityMomentInfo ();
			}
			CityMomentInfoHelper.Merge (dest.city_info, src.city_info);
		}
		if (src.icon_key != "") {
			dest.icon_key = src.icon_key;
		}
		if (src.server_id != 0) {
			dest.server_id = src.server_id;
		}
	}
}
public class PlayerMomentUidDataHelper
{
	public static void Copy (PlayerMomentUidData dest, PlayerMomentUidData src)
	{
		dest.uid = src.uid;
		dest.send_times = src.send_times;
		dest.is_exist = src.is_exist;
	}

	/// <summary>
	/// uid is a string, so its not-set test compares with the empty string, while send_times and
	/// is_exist compare with 0.
	/// </summary>
	public static void Merge (PlayerMomentUidData dest, PlayerMomentUidData src)
	{
		if (src.uid != "") {
			dest.uid = src.uid;
		}
		if (src.send_times != 0) {
			dest.send_times = src.send_times;
		}
		if (src.is_exist != 0) {
			dest.is_exist = src.is_exist;
		}
	}
}
public class PlayerMomentGiftReceiveDataHelper
{
	public static void Copy (PlayerMomentGiftReceiveData dest, PlayerMomentGiftReceiveData src)
	{
		dest.send_name = src.send_name;
		dest.send_num = src.send_num;
		dest.send_item_id = src.send_item_id;
		dest.send_add_value = src.send_add_value;
		dest.send_time = src.send_time;
		dest.send_player_id = src.send_player_id;
	}

	/// <summary>
	/// Each of the six fields is updated independently; a src with only send_num set changes only
	/// send_num.
	/// </summary>
	public static void Merge (PlayerMomentGiftReceiveData dest, PlayerMomentGiftReceiveData src)
	{
		if (src.send_name != "") {
			dest.send_name = src.send_name;
		}
		if (src.send_num != 0) {
			dest.send_num = src.send_num;
		}
		if (src.send_item_id != 0) {
			dest.send_item_id = src.send_item_id;
		}
		if (src.send_add_value != 0) {
			dest.send_add_value = src.send_add_value;
		}
		if (src.send_time != 0) {
			dest.send_time = src.send_time;
		}
		if (src.send_player_id != 0) {
			dest.send_player_id = src.send_player_id;
		}
	}
}
public class PlayerMomentsDataHelper
{
	/// <summary>
	/// Combines all three patterns: scalars are copied, moment_list is rebuilt with fresh items,
	/// and player_icon, location and appearance_data are deep-copied with null carried over.
	/// </summary>
	public static void Copy (PlayerMomentsData dest, PlayerMomentsData src)
	{
		dest.player_id = src.player_id;
		dest.player_name = src.player_name;
		dest.moment_list.Clear ();
		foreach (var v in src.moment_list) {
			var newv = new PlayerMomentUidData ();
			PlayerMomentUidDataHelper.Copy (newv, v);
			dest.moment_list.Add (newv);
		}
		if (src.player_icon == null) {
			dest.player_icon = null;
		} else {
			if (dest.player_icon == null) {
				dest.player_icon = new MomentPlayerIcon ();
			}
			MomentPlayerIconHelper.Copy (dest.player_icon, src.player_icon);
		}
		dest.player_model_id = src.player_model_id;
		dest.popularity = src.popularity;
		if (src.location == null) {
			dest.location = null;
		} else {
			if (dest.location == null) {
				dest.location = new CityMomentInfo ();
			}
			CityMomentInfoHelper.Copy (dest.location, src.location);
		}
		dest.level = src.level;
		dest.career = src.career;
		dest.description = src.description;
		dest.server_id = src.server_id;
		dest.auto_id = src.auto_id;
		dest.fans_page = src.fans_page;
		dest.is_examine = src.is_examine;
		dest.examine_icon = src.examine_icon;
		// appearance_data uses the same null handling, delegating the field copy to
		// PlayerAppearanceDataHelper.Copy.
		if (src.appearance_data == null) {
			dest.appearance_data = null;
		} else {
			if (dest.appearance_data == null) {
				dest.appearance_data = new PlayerAppearanceData ();
			}
			PlayerAppearanceDataHelper.Copy (dest.appearance_data, src.appearance_data);
		}
	}

	public static void Merge (PlayerMomentsData dest, PlayerMomentsData src)
	{
		if (src.player_id != 0) {
			dest.player_id = src.player_id;
		}
		if (src.player_name != "") {
			dest.player_name = src.player_name;
		}
		// moment_list is replaced even in Merge, so when src has no entries dest's list ends up
		// empty.
		dest.moment_list.Clear ();
		foreach (var v in src.moment_list) {
			var newv = new PlayerMomentUidData ();
			PlayerMomentUidDataHelper.Copy (newv, v);
			dest.moment_list.Add (newv);
		}
		if (src.player_icon != null) {
			if (dest.player_icon == null) {
				dest.player_icon = new MomentPlayerIcon ();
			}
			MomentPlayerIconHelper.Merge (dest.player_icon, src.player_icon);
		}
		if (src.player_model_id != 0) {
			dest.player_model_id = src.player_model_id;
		}
		if (src.popularity != 0) {
			dest.popularity = src.popularity;
		}
		if (src.location != null) {
			if (dest.location == null) {
				dest.location = new CityMomentInfo ();
			}
			CityMomentInfoHelper.Merge (dest.location, src.location);
		}
		if (src.level != 0) {
			dest.level = src.level;
		}
		if (src.career != 0) {
			dest.career = src.career;
		}
		if (src.description != "") {
			dest.description = src.description;
		}
		if (src.server_id != 0) {
			dest.server_id = src.server_id;
		}
		if (src.auto_id != 0) {
			dest.auto_id = src.auto_id;
		}
		if (src.fans_page != 0) {
			dest.fans_page = src.fans_page;
		}
		if (src.is_examine != 0) {
			dest.is_examine = src.is_examine;
		}
		if (src.examine_icon != "") {
			dest.examine_icon = src.examine_icon;
		}
		// appearance_data is merged through PlayerAppearanceDataHelper.Merge only when src has it,
		// creating dest's object first if needed.
		if (src.appearance_data != null) {
			if (dest.appearance_data == null) {
				dest.appearance_data = new PlayerAppearanceData ();
			}
			PlayerAppearanceDataHelper.Merge (dest.appearance_data, src.appearance_data);
		}
	}
}
public class PlayerMomentsGiftReceiveListHelper
{
	/// <summary>
	/// Copy and Merge do the same thing here: both replace reveive_gifts with deep copies of src's
	/// items, so merging two lists does not combine their entries.
	/// </summary>
	public static void Copy (PlayerMomentsGiftReceiveList dest, PlayerMomentsGiftReceiveList src)
	{
		dest.reveive_gifts.Clear ();
		foreach (var v in src.reveive_gifts) {
			var newv = new PlayerMomentGiftReceiveData ();
			PlayerMomentGiftReceiveDataHelper.Copy (newv, v);
			dest.reveive_gifts.Add (newv);
		}
	}

	public static void Merge (PlayerMomentsGiftReceiveList dest, PlayerMomentsGiftReceiveList src)
	{
		dest.reveive_gifts.Clear ();
		foreach (var v in src.reveive_gifts) {
			var newv = new PlayerMomentGiftReceiveData ();
			PlayerMomentGiftReceiveDataHelper.Copy (newv, v);
			dest.reveive_gifts.Add (newv);
		}
	}
}
public class PlayerMomentsSimpleDataHelper
{
	public static void Copy (PlayerMomentsSimpleData dest, PlayerMomentsSimpleData src)
	{
		dest.player_id = src.player_id;
		dest.player_name = src.player_name;
		dest.player_level = src.player_level;
		dest.player_career = src.player_career;
		dest.player_model_id = src.player_model_id;
		// Here player_icon is a string copied directly, unlike PlayerMomentsData.player_icon,
		// which is a nested MomentPlayerIcon.
		dest.player_icon = src.player_icon;
	}

	public static void Merge (PlayerMomentsSimpleData dest, PlayerMomentsSimpleData src)
	{
		if (src.player_id != 0) {
			dest.player_id = src.player_id;
		}
		if (src.player_name != "") {
			dest.player_name = src.player_name;
		}
		if (src.player_level != 0) {
			dest.player_level = src.player_level;
		}
		if (src.player_career != 0) {
			dest.player_career = src.player_career;
		}
		if (src.player_model_id != 0) {
			dest.player_model_id = src.player_model_id;
		}
		if (src.player_icon != "") {
			dest.player_icon = src.player_icon;
		}
	}
}
public class PlayerMomentsDataNoticeDataHelper
{
	/// <summary>
	/// op_player_data is deep-copied through PlayerMomentsSimpleDataHelper with the same null
	/// handling as the other nested fields.
	/// </summary>
	public static void Copy (PlayerMomentsDataNoticeData dest, PlayerMomentsDataNoticeData src)
	{
		dest.uid = src.uid;
		dest.is_like = src.is_like;
		dest.comments = src.comments;
		dest.send_time = src.send_time;
		if (src.op_player_data == null) {
			dest.op_player_data = null;
		} else {
			if (dest.op_player_data == null) {
				dest.op_player_data = new PlayerMomentsSimpleData ();
			}
			PlayerMomentsSimpleDataHelper.Copy (dest.op_player_data, src.op_player_data);
		}
		dest.simple_content = src.simple_content;
	}

	public static void Merge (PlayerMomentsDataNoticeData dest, PlayerMomentsDataNoticeData src)
	{
		if (src.uid != "") {
			dest.uid = src.uid;
		}
		// is_like is an integer flag; a 0 in src leaves dest's value unchanged.
		if (src.is_like != 0) {
			dest.is_like = src.is_like;
		}
		if (src.comments != "") {
			dest.comments = src.comments;
		}
		if (src.send_time != 0) {
			dest.send_time = src.send_time;
		}
		if (src.op_player_data != null) {
			if (dest.op_player_data == null) {
				dest.op_player_data = new PlayerMomentsSimpleData ();
			}
			PlayerMomentsSimpleDataHelper.Merge (dest.op_player_data, src.op_player_data);
		}
		if (src.simple_content != "") {
			dest.simple_content = src.simple_content;
		}
	}
}
public class PlayerMomentsDataNoticeListHelper
{
	/// <summary>
	/// notice_list is cleared and rebuilt with new PlayerMomentsDataNoticeData items, so dest
	/// shares no item objects with src.
	/// </summary>
	public static void Copy (PlayerMomentsDataNoticeList dest, PlayerMomentsDataNoticeList src)
	{
		dest.notice_list.Clear ();
		foreach (var v in src.notice_list) {
			var newv = new PlayerMomentsDataNoticeData ();
			PlayerMomentsDataNoticeDataHelper.Copy (newv, v);
			dest.notice_list.Add (newv);
		}
	}

	/// <summary>
	/// Merge replaces notice_list exactly as Copy does; the items are copied, not merged.
	/// </summary>
	public static void Merge (PlayerMomentsDataNoticeList dest, PlayerMomentsDataNoticeList src)
	{
		dest.notice_list.Clear ();
		foreach (var v in src.notice_list) {
			var newv = new PlayerMomentsDataNoticeData ();
			PlayerMomentsDataNoticeDataHelper.Copy (newv, v);
			dest.notice_list.Add (newv);
		}
	}
}
public class PlayerMomentsAttentionDataListHelper
{
	/// <summary>
	/// Rebuilds attention_list with fresh PlayerMomentsSimpleData copies of src's items.
	/// </summary>
	public static void Copy (PlayerMomentsAttentionDataList dest, PlayerMomentsAttentionDataList src)
	{
		dest.attention_list.Clear ();
		foreach (var v in src.attention_list) {
			var newv = new PlayerMomentsSimpleData ();
			PlayerMomentsSimpleDataHelper.Copy (newv, v);
			dest.attention_list.Add (newv);
		}
	}

	/// <summary>
	/// Like the other list helpers, Merge discards dest's existing attention_list entries.
	/// </summary>
	public static void Merge (PlayerMomentsAttentionDataList dest, PlayerMomentsAttentionDataList src)
	{
		dest.attention_list.Clear ();
		foreach (var v in src.attention_list) {
			var newv = new PlayerMomentsSimpleData ();
			PlayerMomentsSimpleDataHelper.Copy (newv, v);
			dest.attention_list.Add (newv);
		}
	}
}
public class PlayerMomentFansListHelper
{
	/// <summary>
	/// Unlike PlayerMomentFansList.Read, which appends, Copy clears fans_list first so dest holds
	/// exactly src's entries.
	/// </summary>
	public static void Copy (PlayerMomentFansList dest, PlayerMomentFansList src)
	{
		dest.fans_list.Clear ();
		foreach (var v in src.fans_list) {
			var newv = new PlayerMomentsSimpleData ();
			PlayerMomentsSimpleDataHelper.Copy (newv, v);
			dest.fans_list.Add (newv);
		}
	}

	/// <summary>
	/// Identical to Copy: src's fans replace dest's, and an empty src list leaves dest empty.
	/// </summary>
	public static void Merge (PlayerMomentFansList dest, PlayerMomentFansList src)
	{
		dest.fans_list.Clear ();
		foreach (var v in src.fans_list) {
			var newv = new PlayerMomentsSimpleData ();
			PlayerMomentsSimpleDataHelper.Copy (newv, v);
			dest.fans_list.Add (newv);
		}
	}
}
public class WorldMomentsListHelper
{
	/// <summary>
	/// Rebuilds moment_list with fresh PlayerMomentUidData copies made by
	/// PlayerMomentUidDataHelper.Copy.
	/// </summary>
	public static void Copy (WorldMomentsList dest, WorldMomentsList src)
	{
		dest.moment_list.Clear ();
		foreach (var v in src.moment_list) {
			var newv = new PlayerMomentUidData ();
			PlayerMomentUidDataHelper.Copy (newv, v);
			dest.moment_list.Add (newv);
		}
	}

	/// <summary>
	/// Replaces rather than merges, the same as Copy.
	/// </summary>
	public static void Merge (WorldMomentsList dest, WorldMomentsList src)
	{
		dest.moment_list.Clear ();
		foreach (var v in src.moment_list) {
			var newv = new PlayerMomentUidData ();
			PlayerMomentUidDataHelper.Copy (newv, v);
			dest.moment_list.Add (newv);
		}
	}
}
public class CityMomentsListHelper
{
	/// <summary>
	/// Same list replacement as WorldMomentsListHelper.Copy, applied to the city list.
	/// </summary>
	public static void Copy (CityMomentsList dest, CityMomentsList src)
	{
		dest.moment_list.Clear ();
		foreach (var v in src.moment_list) {
			var newv = new PlayerMomentUidData ();
			PlayerMomentUidDataHelper.Copy (newv, v);
			dest.moment_list.Add (newv);
		}
	}

	/// <summary>
	/// Merge discards dest's entries and deep-copies src's, so it behaves exactly like Copy.
	/// </summary>
	public static void Merge (CityMomentsList dest, CityMomentsList src)
	{
		dest.moment_list.Clear ();
		foreach (var v in src.moment_list) {
			var newv = new PlayerMomentUidData ();
			PlayerMomentUidDataHelper.Copy (newv, v);
			dest.moment_list.Add (newv);
		}
	}
}
}
