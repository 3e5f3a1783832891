/*
 * Copy and Merge helpers for the chat protobuf message types, with one static pair per message
 * class. Copy makes dest match src field by field. Merge overwrites a dest field only when src
 * holds a non-default value: a non-zero number, a string other than "", or a non-null nested
 * message. Nested messages go through the matching helper, either a sibling class here such as
 * ChatItemInfoHelper or PositionInfoHelper, or one such as ChatVoiceHelper defined elsewhere, so
 * one call walks the whole message tree. Both methods clear and refill repeated fields rather than
 * merging them.
 */
#pragma warning disable 1591, 0612, 3021

using ProtoBuf;

namespace game_common.net_msg
{
	/// <summary>
	/// Helper pair for the cross-server loudspeaker chat request, which carries text, an optional
	/// link, a background id, optional voice content and a hide_icon value.
	/// </summary>
	public class MsgCrossServerBigLoudspeakerChatRequestHelper
	{
		/// <summary>
		/// Sets every field of dest from src and fills the nested chatlink and voicecontent through
		/// their own helpers, so dest keeps its own nested objects instead of taking src's
		/// references.
		/// </summary>
		public static void Copy(MsgCrossServerBigLoudspeakerChatRequest dest, MsgCrossServerBigLoudspeakerChatRequest src)
		{
			dest.context = src.context;
			// A null nested message in src clears dest's, so after Copy dest has a link exactly
			// when src does.
			if (src.chatlink == null)
			{
				dest.chatlink = null;
			}
			else
			{
				// An existing dest object is reused and overwritten in place, so any code holding
				// a reference to dest.chatlink sees the new values.
				if (dest.chatlink == null)
					dest.chatlink = new ChatLinkRequest();
				ChatLinkRequestHelper.Copy(dest.chatlink, src.chatlink);
			}
			dest.chat_bg_id = src.chat_bg_id;
			if (src.voicecontent == null)
			{
				dest.voicecontent = null;
			}
			else
			{
				if (dest.voicecontent == null)
					dest.voicecontent = new ChatVoice();
				ChatVoiceHelper.Copy(dest.voicecontent, src.voicecontent);
			}
			dest.hide_icon = src.hide_icon;
		}

		/// <summary>
		/// Overlays src onto dest. For example, dest.chat_bg_id 7 with src.chat_bg_id 0 stays 7,
		/// while src.chat_bg_id 3 makes it 3, so a zero or empty field in src never clears dest.
		/// </summary>
		public static void Merge(MsgCrossServerBigLoudspeakerChatRequest dest, MsgCrossServerBigLoudspeakerChatRequest src)
		{
			if (src.context != "")
				dest.context = src.context;
			// A null src link leaves dest's link untouched; otherwise dest gets a link if it lacks
			// one, and the two links are merged field by field.
			if (src.chatlink != null)
			{
				if (dest.chatlink == null)
					dest.chatlink = new ChatLinkRequest();
				ChatLinkRequestHelper.Merge(dest.chatlink, src.chatlink);
			}
			if (src.chat_bg_id != 0)
				dest.chat_bg_id = src.chat_bg_id;
			if (src.voicecontent != null)
			{
				if (dest.voicecontent == null)
					dest.voicecontent = new ChatVoice();
				ChatVoiceHelper.Merge(dest.voicecontent, src.voicecontent);
			}
			if (src.hide_icon != 0)
				dest.hide_icon = src.hide_icon;
		}
	}


	/// <summary>
	/// Same shape as the loudspeaker helper without hide_icon: text, optional link, optional voice
	/// and background id.
	/// </summary>
	public class MsgCampChatRequestHelper
	{
		public static void Copy(MsgCampChatRequest dest, MsgCampChatRequest src)
		{
			dest.context = src.context;
			if (src.chatlink == null)
			{
				dest.chatlink = null;
			}
			else
			{
				if (dest.chatlink == null)
					dest.chatlink = new ChatLinkRequest();
				ChatLinkRequestHelper.Copy(dest.chatlink, src.chatlink);
			}
			if (src.voicecontent == null)
			{
				dest.voicecontent = null;
			}
			else
			{
				if (dest.voicecontent == null)
					dest.voicecontent = new ChatVoice();
				ChatVoiceHelper.Copy(dest.voicecontent, src.voicecontent);
			}
			dest.chat_bg_id = src.chat_bg_id;
		}

		/// <summary>
		/// Merge leaves dest.voicecontent alone when src has none, whereas Copy would set it to
		/// null.
		/// </summary>
		public static void Merge(MsgCampChatRequest dest, MsgCampChatRequest src)
		{
			if (src.context != "")
				dest.context = src.context;
			if (src.chatlink != null)
			{
				if (dest.chatlink == null)
					dest.chatlink = new ChatLinkRequest();
				ChatLinkRequestHelper.Merge(dest.chatlink, src.chatlink);
			}
			if (src.voicecontent != null)
			{
				if (dest.voicecontent == null)
					dest.voicecontent = new ChatVoice();
				ChatVoiceHelper.Merge(dest.voicecontent, src.voicecontent);
			}
			if (src.chat_bg_id != 0)
				dest.chat_bg_id = src.chat_bg_id;
		}
	}


	/// <summary>
	/// Carries only the context text.
	/// </summary>
	public class MsgGMOrderChatRequestHelper
	{
		public static void Copy(MsgGMOrderChatRequest dest, MsgGMOrderChatRequest src)
		{
			dest.context = src.context;
		}

		/// <summary>
		/// An empty src context leaves dest's text in place.
		/// </summary>
		public static void Merge(MsgGMOrderChatRequest dest, MsgGMOrderChatRequest src)
		{
			if (src.context != "")
				dest.context = src.context;
		}
	}


	/// <summary>
	/// Helper pair for a system message: an id, six string parameters, send time, sender id and
	/// optional function data.
	/// </summary>
	public class MsgSystemResponseHelper
	{
		public static void Copy(MsgSystemResponse dest, MsgSystemResponse src)
		{
			dest.msgid = src.msgid;
			dest.param1 = src.param1;
			dest.param2 = src.param2;
			dest.param3 = src.param3;
			dest.param4 = src.param4;
			dest.param5 = src.param5;
			dest.param6 = src.param6;
			dest.sendtime = src.sendtime;
			dest.sendplayerid = src.sendplayerid;
			if (src.funcdata == null)
			{
				dest.funcdata = null;
			}
			else
			{
				if (dest.funcdata == null)
					dest.funcdata = new FuncChatData();
				FuncChatDataHelper.Copy(dest.funcdata, src.funcdata);
			}
		}

		/// <summary>
		/// Each param is taken only when non-empty, so a partial update fills single slots: dest
		/// params "a","b" merged with src params "","c" gives "a","c".
		/// </summary>
		public static void Merge(MsgSystemResponse dest, MsgSystemResponse src)
		{
			if (src.msgid != 0)
				dest.msgid = src.msgid;
			if (src.param1 != "")
				dest.param1 = src.param1;
			if (src.param2 != "")
				dest.param2 = src.param2;
			if (src.param3 != "")
				dest.param3 = src.param3;
			if (src.param4 != "")
				dest.param4 = src.param4;
			if (src.param5 != "")
				dest.param5 = src.param5;
			if (src.param6 != "")
				dest.param6 = src.param6;
			if (src.sendtime != 0)
				dest.sendtime = src.sendtime;
			if (src.sendplayerid != 0)
				dest.sendplayerid = src.sendplayerid;
			if (src.funcdata != null)
			{
				if (dest.funcdata == null)
					dest.funcdata = new FuncChatData();
				FuncChatDataHelper.Merge(dest.funcdata, src.funcdata);
			}
		}
	}


	/// <summary>
	/// Item info nested in MsgPushChatResponse.iteminfo; all its fields are plain values, so both
	/// methods only assign.
	/// </summary>
	public class ChatItemInfoHelper
	{
		public static void Copy(ChatItemInfo dest, ChatItemInfo src)
		{
			dest.itemid = src.itemid;
			dest.isbind = src.isbind;
			dest.expirydate = src.expirydate;
			dest.type = src.type;
			dest.uid = src.uid;
			dest.sparam = src.sparam;
		}

		public static void Merge(ChatItemInfo dest, ChatItemInfo src)
		{
			if (src.itemid != 0)
				dest.itemid = src.itemid;
			if (src.isbind != 0)
				dest.isbind = src.isbind;
			if (src.expirydate != 0)
				dest.expirydate = src.expirydate;
			if (src.type != 0)
				dest.type = src.type;
			if (src.uid != 0)
				dest.uid = src.uid;
			if (src.sparam != "")
				dest.sparam = src.sparam;
		}
	}


	/// <summary>
	/// Red packet data nested in MsgPushChatResponse.red_packet_data.
	/// </summary>
	public class RedPacketInfoHelper
	{
		public static void Copy(RedPacketInfo dest, RedPacketInfo src)
		{
			dest.red_packet_uid = src.red_packet_uid;
			dest.isvalid = src.isvalid;
			dest.leave_message = src.leave_message;
		}

		public static void Merge(RedPacketInfo dest, RedPacketInfo src)
		{
			if (src.red_packet_uid != 0)
				dest.red_packet_uid = src.red_packet_uid;
			if (src.isvalid != 0)
				dest.isvalid = src.isvalid;
			if (src.leave_message != "")
				dest.leave_message = src.leave_message;
		}
	}


	/// <summary>
	/// Position data nested in MsgPushChatResponse.pos_info.
	/// </summary>
	public class PositionInfoHelper
	{
		public static void Copy(PositionInfo dest, PositionInfo src)
		{
			dest.scene_id = src.scene_id;
			dest.x = src.x;
			dest.z = src.z;
			dest.end_time = src.end_time;
			dest.map_id = src.map_id;
			dest.is_cross = src.is_cross;
		}

		/// <summary>
		/// A coordinate of 0 in src counts as unset: dest.x 5 merged with src.x 0 stays 5, so Merge
		/// cannot set a coordinate back to 0.
		/// </summary>
		public static void Merge(PositionInfo dest, PositionInfo src)
		{
			if (src.scene_id != 0)
				dest.scene_id = src.scene_id;
			if (src.x != 0)
				dest.x = src.x;
			if (src.z != 0)
				dest.z = src.z;
			if (src.end_time != 0)
				dest.end_time = src.end_time;
			if (src.map_id != 0)
				dest.map_id = src.map_id;
			if (src.is_cross != 0)
				dest.is_cross = src.is_cross;
		}
	}


	/// <summary>
	/// Helper pair for the pushed chat message, the largest message here, which nests item info,
	/// voice, function data, red packet data and position info. Its Copy is also applied to each
	/// list element by MsgPushPrivateChatResponseHelper and MsgServerSaveMsgResponseHelper.
	/// </summary>
	public class MsgPushChatResponseHelper
	{
		/// <summary>
		/// Assigns every scalar and string and fills each nested message through its helper,
		/// reusing dest's existing instance or clearing it when src's is null.
		/// </summary>
		public static void Copy(MsgPushChatResponse dest, MsgPushChatResponse src)
		{
			dest.type = src.type;
			dest.playerid = src.playerid;
			dest.name = src.name;
			dest.level = src.level;
			dest.career = src.career;
			dest.fighteffect = src.fighteffect;
			dest.guild_name = src.guild_name;
			dest.icon_id = src.icon_id;
			dest.context = src.context;
			dest.linkplace = src.linkplace;
			dest.mapid = src.mapid;
			if (src.iteminfo == null)
			{
				dest.iteminfo = null;
			}
			else
			{
				if (dest.iteminfo == null)
					dest.iteminfo = new ChatItemInfo();
				ChatItemInfoHelper.Copy(dest.iteminfo, src.iteminfo);
			}
			dest.sendtime = src.sendtime;
			if (src.voicecontent == null)
			{
				dest.voicecontent = null;
			}
			else
			{
				if (dest.voicecontent == null)
					dest.voicecontent = new ChatVoice();
				ChatVoiceHelper.Copy(dest.voicecontent, src.voicecontent);
			}
			if (src.funcdata == null)
			{
				dest.funcdata = null;
			}
			else
			{
				if (dest.funcdata == null)
					dest.funcdata = new FuncChatData();
				FuncChatDataHelper.Copy(dest.funcdata, src.funcdata);
			}
			dest.person_private_id = src.person_private_id;
			dest.instructor = src.instructor;
			dest.chat_bg_id = src.chat_bg_id;
			if (src.red_packet_data == null)
			{
				dest.red_packet_data = null;
			}
			else
			{
				if (dest.red_packet_data == null)
					dest.red_packet_data = new RedPacketInfo();
				RedPacketInfoHelper.Copy(dest.red_packet_data, src.red_packet_data);
			}
			dest.house_flag = src.house_flag;
			dest.hide_icon = src.hide_icon;
			dest.guild_place = src.guild_place;
			// The ints go one by one into dest's own list, so the two messages do not share a list
			// afterwards.
			dest.chat_iparam.Clear();
			foreach (int item in src.chat_iparam)
			{
				dest.chat_iparam.Add(item);
			}
			dest.head_id = src.head_id;
			dest.client_server_id = src.client_server_id;
			dest.client_server_name = src.client_server_name;
			if (src.pos_info == null)
			{
				dest.pos_info = null;
			}
			else
			{
				if (dest.pos_info == null)
					dest.pos_info = new PositionInfo();
				PositionInfoHelper.Copy(dest.pos_info, src.pos_info);
			}
			dest.is_auto_ban = src.is_auto_ban;
			dest.head_frame = src.head_frame;
		}

		/// <summary>
		/// Scalars, strings and nested messages follow the non-default rule, but chat_iparam does
		/// not.
		/// </summary>
		public static void Merge(MsgPushChatResponse dest, MsgPushChatResponse src)
		{
			if (src.type != 0)
				dest.type = src.type;
			if (src.playerid != 0)
				dest.playerid = src.playerid;
			if (src.name != "")
				dest.name = src.name;
			if (src.level != 0)
				dest.level = src.level;
			if (src.career != 0)
				dest.career = src.career;
			if (src.fighteffect != 0)
				dest.fighteffect = src.fighteffect;
			if (src.guild_name != "")
				dest.guild_name = src.guild_name;
			if (src.icon_id != 0)
				dest.icon_id = src.icon_id;
			if (src.context != "")
				dest.context = src.context;
			if (src.linkplace != 0)
				dest.linkplace = src.linkplace;
			if (src.mapid != 0)
				dest.mapid = src.mapid;
			if (src.iteminfo != null)
			{
				if (dest.iteminfo == null)
					dest.iteminfo = new ChatItemInfo();
				ChatItemInfoHelper.Merge(dest.iteminfo, src.iteminfo);
			}
			if (src.sendtime != 0)
				dest.sendtime = src.sendtime;
			if (src.voicecontent != null)
			{
				if (dest.voicecontent == null)
					dest.voicecontent = new ChatVoice();
				ChatVoiceHelper.Merge(dest.voicecontent, src.voicecontent);
			}
			if (src.funcdata != null)
			{
				if (dest.funcdata == null)
					dest.funcdata = new FuncChatData();
				FuncChatDataHelper.Merge(dest.funcdata, src.funcdata);
			}
			if (src.person_private_id != 0)
				dest.person_private_id = src.person_private_id;
			if (src.instructor != 0)
				dest.instructor = src.instructor;
			if (src.chat_bg_id != 0)
				dest.chat_bg_id = src.chat_bg_id;
			if (src.red_packet_data != null)
			{
				if (dest.red_packet_data == null)
					dest.red_packet_data = new RedPacketInfo();
				RedPacketInfoHelper.Merge(dest.red_packet_data, src.red_packet_data);
			}
			if (src.house_flag != 0)
				dest.house_flag = src.house_flag;
			if (src.hide_icon != 0)
				dest.hide_icon = src.hide_icon;
			if (src.guild_place != 0)
				dest.guild_place = src.guild_place;
			// The list is replaced, not appended to: if src has an empty chat_iparam, dest's list
			// ends up empty too.
			dest.chat_iparam.Clear();
			foreach (int item in src.chat_iparam)
			{
				dest.chat_iparam.Add(item);
			}
			if (src.head_id != 0)
				dest.head_id = src.head_id;
			if (src.client_server_id != "")
				dest.client_server_id = src.client_server_id;
			if (src.client_server_name != "")
				dest.client_server_name = src.client_server_name;
			if (src.pos_info != null)
			{
				if (dest.pos_info == null)
					dest.pos_info = new PositionInfo();
				PositionInfoHelper.Merge(dest.pos_info, src.pos_info);
			}
			if (src.is_auto_ban != 0)
				dest.is_auto_ban = src.is_auto_ban;
			if (src.head_frame != 0)
				dest.head_frame = src.head_frame;
		}
	}


	/// <summary>
	/// Helper pair for a batch of pushed chat messages.
	/// </summary>
	public class MsgPushPrivateChatResponseHelper
	{
		public static void Copy(MsgPushPrivateChatResponse dest, MsgPushPrivateChatResponse src)
		{
			dest.contexts.Clear();
			foreach (MsgPushChatResponse item in src.contexts)
			{
				// Each entry becomes a fresh MsgPushChatResponse filled by Copy, so dest's entries
				// are separate objects from src's.
				MsgPushChatResponse i = new MsgPushChatResponse();
				MsgPushChatResponseHelper.Copy(i, item);
				dest.contexts.Add(i);
			}
		}

		/// <summary>
		/// Behaves exactly like Copy: it clears dest's list and rebuilds it from src, and existing
		/// entries are not merged with incoming ones.
		/// </summary>
		public static void Merge(MsgPushPrivateChatResponse dest, MsgPushPrivateChatResponse src)
		{
			dest.contexts.Clear();
			foreach (MsgPushChatResponse item in src.contexts)
			{
				MsgPushChatResponse i = new MsgPushChatResponse();
				MsgPushChatResponseHelper.Copy(i, item);
				dest.contexts.Add(i);
			}
		}
	}


	/// <summary>
	/// Result of a GM order: a status code and error text.
	/// </summary>
	public class MsgGMOrderResultHelper
	{
		public static void Copy(MsgGMOrderResult dest, MsgGMOrderResult src)
		{
			dest.status = src.status;
			dest.errinfo = src.errinfo;
		}

		public static void Merge(MsgGMOrderResult dest, MsgGMOrderResult src)
		{
			if (src.status != 0)
				dest.status = src.status;
			if (src.errinfo != "")
				dest.errinfo = src.errinfo;
		}
	}


	/// <summary>
	/// Holds only the voice server address string.
	/// </summary>
	public class MsgVoiceChatServerInfoHelper
	{
		public static void Copy(MsgVoiceChatServerInfo dest, MsgVoiceChatServerInfo src)
		{
			dest.voicehttpserver = src.voicehttpserver;
		}

		public static void Merge(MsgVoiceChatServerInfo dest, MsgVoiceChatServerInfo src)
		{
			if (src.voicehttpserver != "")
				dest.voicehttpserver = src.voicehttpserver;
		}
	}


	/// <summary>
	/// The message has no fields, so both methods leave dest unchanged.
	/// </summary>
	public class MsgRequestLeaveMsgHelper
	{
		public static void Copy(MsgRequestLeaveMsg dest, MsgRequestLeaveMsg src)
		{
		}

		public static void Merge(MsgRequestLeaveMsg dest, MsgRequestLeaveMsg src)
		{
		}
	}


	/// <summary>
	/// Request carrying a chat type and a request time.
	/// </summary>
	public class MsgRequestServerSaveMsgHelper
	{
		public static void Copy(MsgRequestServerSaveMsg dest, MsgRequestServerSaveMsg src)
		{
			dest.chat_type = src.chat_type;
			dest.req_time = src.req_time;
		}

		public static void Merge(MsgRequestServerSaveMsg dest, MsgRequestServerSaveMsg src)
		{
			if (src.chat_type != 0)
				dest.chat_type = src.chat_type;
			if (src.req_time != 0)
				dest.req_time = src.req_time;
		}
	}


	/// <summary>
	/// Reply holding a list of saved chat messages and their chat type.
	/// </summary>
	public class MsgServerSaveMsgResponseHelper
	{
		public static void Copy(MsgServerSaveMsgResponse dest, MsgServerSaveMsgResponse src)
		{
			dest.chat_list.Clear();
			foreach (MsgPushChatResponse item in src.chat_list)
			{
				MsgPushChatResponse i = new MsgPushChatResponse();
				MsgPushChatResponseHelper.Copy(i, item);
				dest.chat_list.Add(i);
			}
			dest.chat_type = src.chat_type;
		}

		/// <summary>
		/// Rebuilds the list from src as Copy does; only chat_type follows the non-zero rule.
		/// </summary>
		public static void Merge(MsgServerSaveMsgResponse dest, MsgServerSaveMsgResponse src)
		{
			dest.chat_list.Clear();
			foreach (MsgPushChatResponse item in src.chat_list)
			{
				MsgPushChatResponse i = new MsgPushChatResponse();
				MsgPushChatResponseHelper.Copy(i, item);
				dest.chat_list.Add(i);
			}
			if (src.chat_type != 0)
				dest.chat_type = src.chat_type;
		}
	}


	/// <summary>
	/// Player report request: target player id, reason type and reason text.
	/// </summary>
	public class MsgRequestReportPlayerHelper
	{
		public static void Copy(MsgRequestReportPlayer dest, MsgRequestReportPlayer src)
		{
			dest.player_id = src.player_id;
			dest.reason_type = src.reason_type;
			dest.reason_content = src.reason_content;
		}

		public static void Merge(MsgRequestReportPlayer dest, MsgRequestReportPlayer src)
		{
			if (src.player_id != 0)
				dest.player_id = src.player_id;
			if (src.reason_type != 0)
				dest.reason_type = src.reason_type;
			if (src.reason_content != "")
				dest.reason_content = src.reason_content;
		}
	}


	/// <summary>
	/// Report reply: result code and the reported player's id.
	/// </summary>
	public class MsgResponseReportPlayerHelper
	{
		public static void Copy(MsgResponseReportPlayer dest, MsgResponseReportPlayer src)
		{
			dest.result = src.result;
			dest.player_id = src.player_id;
		}

		public static void Merge(MsgResponseReportPlayer dest, MsgResponseReportPlayer src)
		{
			if (src.result != 0)
				dest.result = src.result;
			if (src.player_id != 0)
				dest.player_id = src.player_id;
		}
	}
}

#pragma warning restore 1591, 0612, 3021
