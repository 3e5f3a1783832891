/*
 * Keeps GM and admin network messages in step between two instances, and moves three of them to
 * and from the protobuf wire. Each *Helper class has Copy, which assigns dest's fields from src
 * unconditionally, and Merge, which assigns a scalar only when src holds a non-zero number or a
 * non-empty string. In both Copy and Merge, nested lists are rebuilt from src, with each element
 * deep-copied through that element's own helper. MsgGmCommonActivity, MsgWebGm and MsgGMBanIp
 * hand-write Read and Write. Read walks field headers until the body ends and sends unknown field
 * numbers to a lazily made Lua table. Write emits only fields that differ from their default.
 */
using System;
using System.Collections.Generic;
using XLua;
using ProtoBuf;
using ProtoBuf.Meta;
using System.ComponentModel;

namespace game_common.net_msg
{
	public class MsgGMSendGiftHelper
	{
        /// <summary>
        /// Rebuilds dest.info as a deep copy: each src entry is cloned into a fresh
        /// GMSendGiftPlayerInfo, so later edits to src's entries do not reach dest.
        /// </summary>
        public static void Copy(MsgGMSendGift dest, MsgGMSendGift src)
        {
			// Clearing first means dest ends up with exactly src's entries; an empty src list
			// leaves dest.info empty.
			dest.info.Clear();
			foreach (var v in src.info)
			{
				GMSendGiftPlayerInfo tmp = new GMSendGiftPlayerInfo();
                GMSendGiftPlayerInfoHelper.Copy(tmp, v);
				dest.info.Add(tmp);
			}
        }

        /// <summary>
        /// The list is not merged entry by entry but replaced wholesale, so this Merge has the same
        /// effect as Copy.
        /// </summary>
        public static void Merge(MsgGMSendGift dest, MsgGMSendGift src)
        {
			dest.info.Clear();
			foreach (var v in src.info)
			{
				GMSendGiftPlayerInfo tmp = new GMSendGiftPlayerInfo();
                GMSendGiftPlayerInfoHelper.Copy(tmp, v);
				dest.info.Add(tmp);
			}
        }

	}

	public class MsgGMSendGiftOnlineHelper
	{
        /// <summary>
        /// Deep-copies the item list, then assigns content as is, even when it is the empty string.
        /// </summary>
        public static void Copy(MsgGMSendGiftOnline dest, MsgGMSendGiftOnline src)
        {
			dest.sendgiftitems.Clear();
			foreach (var v in src.sendgiftitems)
			{
				SSendGiftItemInfo tmp = new SSendGiftItemInfo();
                SSendGiftItemInfoHelper.Copy(tmp, v);
				dest.sendgiftitems.Add(tmp);
			}
			dest.content = src.content;
        }

        public static void Merge(MsgGMSendGiftOnline dest, MsgGMSendGiftOnline src)
        {
			dest.sendgiftitems.Clear();
			foreach (var v in src.sendgiftitems)
			{
				SSendGiftItemInfo tmp = new SSendGiftItemInfo();
                SSendGiftItemInfoHelper.Copy(tmp, v);
				dest.sendgiftitems.Add(tmp);
			}
			// content is the only guarded field: an empty src.content keeps dest's text, while the
			// item list is replaced even when src's list is empty.
			if (src.content != "")
			{
				dest.content = src.content;
			}
        }

	}

	public class SSendGiftItemInfoHelper
	{
        public static void Copy(SSendGiftItemInfo dest, SSendGiftItemInfo src)
        {
			dest.item_id = src.item_id;
			dest.item_num = src.item_num;
			dest.is_bind = src.is_bind;
        }

        /// <summary>
        /// Zero in src means "not set". For example, dest {item_id 5, item_num 3, is_bind 1} merged
        /// with src {0, 10, 0} gives {5, 10, 1}, so Merge can never reset a field to zero.
        /// </summary>
        public static void Merge(SSendGiftItemInfo dest, SSendGiftItemInfo src)
        {
			if (src.item_id != 0)
			{
				dest.item_id = src.item_id;
			}
			if (src.item_num != 0)
			{
				dest.item_num = src.item_num;
			}
			if (src.is_bind != 0)
			{
				dest.is_bind = src.is_bind;
			}
        }

	}

	public class GMSendGiftPlayerInfoHelper
	{
        /// <summary>
        /// Used by MsgGMSendGiftHelper for each player entry; the items are cloned one by one
        /// through SSendGiftItemInfoHelper.Copy, so no SSendGiftItemInfo object is shared between
        /// src and dest.
        /// </summary>
        public static void Copy(GMSendGiftPlayerInfo dest, GMSendGiftPlayerInfo src)
        {
			dest.playerid = src.playerid;
			dest.sendgiftitems.Clear();
			foreach (var v in src.sendgiftitems)
			{
				SSendGiftItemInfo tmp = new SSendGiftItemInfo();
                SSendGiftItemInfoHelper.Copy(tmp, v);
				dest.sendgiftitems.Add(tmp);
			}
			dest.content = src.content;
        }

        /// <summary>
        /// playerid and content follow the skip-if-default rule, but sendgiftitems is replaced from
        /// src rather than merged item by item.
        /// </summary>
        public static void Merge(GMSendGiftPlayerInfo dest, GMSendGiftPlayerInfo src)
        {
			if (src.playerid != 0)
			{
				dest.playerid = src.playerid;
			}
			dest.sendgiftitems.Clear();
			foreach (var v in src.sendgiftitems)
			{
				SSendGiftItemInfo tmp = new SSendGiftItemInfo();
                SSendGiftItemInfoHelper.Copy(tmp, v);
				dest.sendgiftitems.Add(tmp);
			}
			if (src.content != "")
			{
				dest.content = src.content;
			}
        }

	}

	public class GmCommonActivityHelper
	{
        public static void Copy(GmCommonActivity dest, GmCommonActivity src)
        {
			dest.uid = src.uid;
			dest.order = src.order;
			dest.start_time = src.start_time;
			dest.end_time = src.end_time;
			dest.tag_start_time = src.tag_start_time;
			dest.tag_end_time = src.tag_end_time;
			dest.switch_ctrl = src.switch_ctrl;
        }

        /// <summary>
        /// Seven independent checks. A src with only end_time set updates dest.end_time and leaves
        /// uid, order, the other times and switch_ctrl unchanged.
        /// </summary>
        public static void Merge(GmCommonActivity dest, GmCommonActivity src)
        {
			if (src.uid != 0)
			{
				dest.uid = src.uid;
			}
			if (src.order != 0)
			{
				dest.order = src.order;
			}
			if (src.start_time != 0)
			{
				dest.start_time = src.start_time;
			}
			if (src.end_time != 0)
			{
				dest.end_time = src.end_time;
			}
			if (src.tag_start_time != 0)
			{
				dest.tag_start_time = src.tag_start_time;
			}
			if (src.tag_end_time != 0)
			{
				dest.tag_end_time = src.tag_end_time;
			}
			if (src.switch_ctrl != 0)
			{
				dest.switch_ctrl = src.switch_ctrl;
			}
        }

	}

	public class MsgGMKickOffPlayerHelper
	{
        public static void Copy(MsgGMKickOffPlayer dest, MsgGMKickOffPlayer src)
        {
			dest.playerid = src.playerid;
			dest.iparam = src.iparam;
        }

        public static void Merge(MsgGMKickOffPlayer dest, MsgGMKickOffPlayer src)
        {
			if (src.playerid != 0)
			{
				dest.playerid = src.playerid;
			}
			if (src.iparam != 0)
			{
				dest.iparam = src.iparam;
			}
        }

	}

	public class MsgGMAnnouncementHelper
	{
        public static void Copy(MsgGMAnnouncement dest, MsgGMAnnouncement src)
        {
			dest.id = src.id;
			dest.title = src.title;
			dest.content = src.content;
			dest.type = src.type;
			dest.starttime = src.starttime;
			dest.endtime = src.endtime;
        }

        /// <summary>
        /// Numbers are tested against 0 and strings against ""; a null string in src is not equal
        /// to "" and so counts as set.
        /// </summary>
        public static void Merge(MsgGMAnnouncement dest, MsgGMAnnouncement src)
        {
			if (src.id != 0)
			{
				dest.id = src.id;
			}
			if (src.title != "")
			{
				dest.title = src.title;
			}
			if (src.content != "")
			{
				dest.content = src.content;
			}
			if (src.type != 0)
			{
				dest.type = src.type;
			}
			if (src.starttime != 0)
			{
				dest.starttime = src.starttime;
			}
			if (src.endtime != 0)
			{
				dest.endtime = src.endtime;
			}
        }

	}

	public class MsgGMNewsBroadcastHelper
	{
        public static void Copy(MsgGMNewsBroadcast dest, MsgGMNewsBroadcast src)
        {
			dest.id = src.id;
			dest.content = src.content;
			dest.type = src.type;
        }

        public static void Merge(MsgGMNewsBroadcast dest, MsgGMNewsBroadcast src)
        {
			if (src.id != 0)
			{
				dest.id = src.id;
			}
			if (src.content != "")
			{
				dest.content = src.content;
			}
			if (src.type != 0)
			{
				dest.type = src.type;
			}
        }

	}

	public class MsgGMUserShareFeedbackHelper
	{
        public static void Copy(MsgGMUserShareFeedback dest, MsgGMUserShareFeedback src)
        {
			dest.player_id = src.player_id;
			dest.ip = src.ip;
			dest.device_num = src.device_num;
        }

        public static void Merge(MsgGMUserShareFeedback dest, MsgGMUserShareFeedback src)
        {
			if (src.player_id != 0)
			{
				dest.player_id = src.player_id;
			}
			if (src.ip != "")
			{
				dest.ip = src.ip;
			}
			if (src.device_num != "")
			{
				dest.device_num = src.device_num;
			}
        }

	}

	public class MsgGmInstructorHelper
	{
        public static void Copy(MsgGmInstructor dest, MsgGmInstructor src)
        {
			dest.playerid = src.playerid;
			dest.opt_type = src.opt_type;
			dest.gm_type = src.gm_type;
			dest.start_time = src.start_time;
			dest.end_time = src.end_time;
        }

        public static void Merge(MsgGmInstructor dest, MsgGmInstructor src)
        {
			if (src.playerid != 0)
			{
				dest.playerid = src.playerid;
			}
			if (src.opt_type != 0)
			{
				dest.opt_type = src.opt_type;
			}
			if (src.gm_type != 0)
			{
				dest.gm_type = src.gm_type;
			}
			if (src.start_time != 0)
			{
				dest.start_time = src.start_time;
			}
			if (src.end_time != 0)
			{
				dest.end_time = src.end_time;
			}
        }

	}
	#region MsgGmCommonActivity
	[global::System.Serializable, ProtoContract(Name = @"MsgGmCommonActivity")]
	public partial class MsgGmCommonActivity : global::ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Holds the fields whose numbers Read has no case for, collected by LuaProtoUtility into a
		/// table created on first need. It is null when the last Read met none, and Write does not
		/// emit it.
		/// </summary>
		public global::XLua.LuaTable extend;
		public MsgGmCommonActivity()
		{
			MsgId = 3794899157;
		}
		
		/// <summary>
		/// These ProtoMember numbers are repeated by hand in Read's case labels and Write's
		/// headers; changing one means changing all three places.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int uid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int start_time;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int end_time;
		[global::ProtoBuf.ProtoMember(4, Name=@"activitys", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<GmCommonActivity> activitys = new List<GmCommonActivity>();

		/// <summary>
		/// Decodes one message body. ReadFieldHeader returns 0 at the end of the current message or
		/// sub-item, and that ends the loop.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			// Resetting extend keeps unknown fields from an earlier Read on a reused instance out
			// of this one. Known fields are not reset, so any absent from this stream keep their
			// old values.
			extend = null;
			while(true)
			{
				int num = reader.ReadFieldHeader();
				if(num <=0)
					break;
				switch (num)
				{
					case 1:
						uid = reader.ReadInt32();
						break;
					case 2:
						start_time = reader.ReadInt32();
						break;
					case 3:
						end_time = reader.ReadInt32();
						break;
					case 4:
						// repeatCount14 is simply the current field number (4).
						// TryReadFieldHeader(4) takes the next header only if it is also field 4,
						// so the do-while reads one contiguous run of list entries.
						int repeatCount14 = reader.FieldNumber;
						// The list is cleared when each run starts, so if field 4 entries arrive
						// in separate runs, the list ends up holding only the last run.
						activitys.Clear();
						do
						{
							// Each entry is length-delimited: StartSubItem limits the nested
							// GmCommonActivity.Read to that entry's bytes, and EndSubItem returns
							// to the outer message.
							global::ProtoBuf.SubItemToken sub = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							GmCommonActivity instance = new GmCommonActivity();
							instance.Read(reader);
							activitys.Add(instance);
							global::ProtoBuf.ProtoReader.EndSubItem(sub, reader);
						} while (reader.TryReadFieldHeader(repeatCount14));
						break;
					default:
						// The Lua environment is fetched only when an unknown field number
						// appears, so a body holding only fields 1 to 4 never touches Lua.
						var luaenv14 = LuaManager.Instance.LuaEnv;       
						if(extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(luaenv14.L, luaenv14.translator, MsgId);
						}
						// The unknown field is handed over with MsgId and its number and collected
						// into extend.
						LuaProtoUtility.ReadFieldItem(luaenv14.L, reader, luaenv14.translator, extend, MsgId, num);
						break;
				}
			}
		}
		
		/// <summary>
		/// Emits fields in ascending number. Zero ints are skipped, so the receiver sees no header
		/// and keeps its default 0. TwosComplement encodes int32 as a plain varint, so a negative
		/// value takes ten bytes.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(uid != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(uid, writer);
			}
			if(start_time != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(start_time, writer);
			}
			if(end_time != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(end_time, writer);
			}
			// Each element gets its own header and a length-prefixed body. An empty list writes
			// nothing, which Read cannot tell apart from an absent field.
			if(activitys != null)
			{
				foreach (GmCommonActivity instance in activitys)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
					global::ProtoBuf.SubItemToken sub;
					sub = ProtoBuf.ProtoWriter.StartSubItem(instance, writer);
					instance.Write(writer);
					ProtoBuf.ProtoWriter.EndSubItem(sub, writer);
				}
			}
		}
	}
	#endregion // MsgGmCommonActivity

	public class MsgGmCommonActivityHelper
	{
        /// <summary>
        /// Copies the three scalars and deep-copies activitys through GmCommonActivityHelper.Copy.
        /// </summary>
        public static void Copy(MsgGmCommonActivity dest, MsgGmCommonActivity src)
        {
			dest.uid = src.uid;
			dest.start_time = src.start_time;
			dest.end_time = src.end_time;
			dest.activitys.Clear();
			foreach (var v in src.activitys)
			{
				GmCommonActivity tmp = new GmCommonActivity();
                GmCommonActivityHelper.Copy(tmp, v);
				dest.activitys.Add(tmp);
			}
        }

        /// <summary>
        /// Scalars follow the non-zero rule, but activitys is replaced from src, so merging a src
        /// with no activities empties dest's list.
        /// </summary>
        public static void Merge(MsgGmCommonActivity dest, MsgGmCommonActivity src)
        {
			if (src.uid != 0)
			{
				dest.uid = src.uid;
			}
			if (src.start_time != 0)
			{
				dest.start_time = src.start_time;
			}
			if (src.end_time != 0)
			{
				dest.end_time = src.end_time;
			}
			dest.activitys.Clear();
			foreach (var v in src.activitys)
			{
				GmCommonActivity tmp = new GmCommonActivity();
                GmCommonActivityHelper.Copy(tmp, v);
				dest.activitys.Add(tmp);
			}
        }

	}
	#region MsgWebGm
	[global::System.Serializable, ProtoContract(Name = @"MsgWebGm")]
	public partial class MsgWebGm : global::ProtoBuf.Net.Msg
	{
		public global::XLua.LuaTable extend;
		public MsgWebGm()
		{
			MsgId = 2972051607;
		}
		
		/// <summary>
		/// The "" initializer matches both the DefaultValue attribute and Write's empty check, so a
		/// fresh instance writes nothing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"script", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string script = "";

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			while(true)
			{
				int num = reader.ReadFieldHeader();
				if(num <=0)
					break;
				switch (num)
				{
					case 1:
						script = reader.ReadString();
						break;
					default:
						var luaenv15 = LuaManager.Instance.LuaEnv;       
						if(extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(luaenv15.L, luaenv15.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaenv15.L, reader, luaenv15.translator, extend, MsgId, num);
						break;
				}
			}
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			// An empty script produces no field at all on the wire.
			if(script != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(script, writer);
			}
		}
	}
	#endregion // MsgWebGm

	public class MsgWebGmHelper
	{
        public static void Copy(MsgWebGm dest, MsgWebGm src)
        {
			dest.script = src.script;
        }

        /// <summary>
        /// An empty script in src leaves dest.script as it was.
        /// </summary>
        public static void Merge(MsgWebGm dest, MsgWebGm src)
        {
			if (src.script != "")
			{
				dest.script = src.script;
			}
        }

	}

	public class MsgHotUpdateGameHelper
	{
        public static void Copy(MsgHotUpdateGame dest, MsgHotUpdateGame src)
        {
			dest.context = src.context;
        }

        public static void Merge(MsgHotUpdateGame dest, MsgHotUpdateGame src)
        {
			if (src.context != "")
			{
				dest.context = src.context;
			}
        }

	}

	public class MsgHotUpdateServiceHelper
	{
        public static void Copy(MsgHotUpdateService dest, MsgHotUpdateService src)
        {
			dest.context = src.context;
        }

        public static void Merge(MsgHotUpdateService dest, MsgHotUpdateService src)
        {
			if (src.context != "")
			{
				dest.context = src.context;
			}
        }

	}

	#region MsgGMBanIp
	[global::System.Serializable, ProtoContract(Name = @"MsgGMBanIp")]
	public partial class MsgGMBanIp : global::ProtoBuf.Net.Msg
	{
		public global::XLua.LuaTable extend;
		public MsgGMBanIp()
		{
			MsgId = 1783179799;
		}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string ip = "";

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			while(true)
			{
				int num = reader.ReadFieldHeader();
				if(num <=0)
					break;
				switch (num)
				{
					case 1:
						ip = reader.ReadString();
						break;
					default:
						var luaenv16 = LuaManager.Instance.LuaEnv;       
						if(extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(luaenv16.L, luaenv16.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaenv16.L, reader, luaenv16.translator, extend, MsgId, num);
						break;
				}
			}
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			// An empty ip is not written, so the receiver reads the message with ip left at "".
			if(ip != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(ip, writer);
			}
		}
	}
	#endregion // MsgGMBanIp

	public class MsgGMBanIpHelper
	{
        public static void Copy(MsgGMBanIp dest, MsgGMBanIp src)
        {
			dest.ip = src.ip;
        }

        public static void Merge(MsgGMBanIp dest, MsgGMBanIp src)
        {
			if (src.ip != "")
			{
				dest.ip = src.ip;
			}
        }

	}

	public class MsgGmBanChatActHelper
	{
        public static void Copy(MsgGmBanChatAct dest, MsgGmBanChatAct src)
        {
			dest.playerid = src.playerid;
			dest.status = src.status;
			dest.time = src.time;
			dest.reason = src.reason;
        }

        /// <summary>
        /// status and time of 0 in src cannot clear dest's values, and an empty reason keeps dest's
        /// reason.
        /// </summary>
        public static void Merge(MsgGmBanChatAct dest, MsgGmBanChatAct src)
        {
			if (src.playerid != 0)
			{
				dest.playerid = src.playerid;
			}
			if (src.status != 0)
			{
				dest.status = src.status;
			}
			if (src.time != 0)
			{
				dest.time = src.time;
			}
			if (src.reason != "")
			{
				dest.reason = src.reason;
			}
        }

	}

	public class MsgRemoveByReportHelper
	{
        public static void Copy(MsgRemoveByReport dest, MsgRemoveByReport src)
        {
			dest.report_id = src.report_id;
			dest.be_report_id = src.be_report_id;
			dest.report_sys_type = src.report_sys_type;
			dest.sys_uid = src.sys_uid;
        }

        public static void Merge(MsgRemoveByReport dest, MsgRemoveByReport src)
        {
			if (src.report_id != 0)
			{
				dest.report_id = src.report_id;
			}
			if (src.be_report_id != 0)
			{
				dest.be_report_id = src.be_report_id;
			}
			if (src.report_sys_type != 0)
			{
				dest.report_sys_type = src.report_sys_type;
			}
			if (src.sys_uid != "")
			{
				dest.sys_uid = src.sys_uid;
			}
        }

	}

	public class MsgGmNoticeUpdateCompensationHelper
	{
        public static void Copy(MsgGmNoticeUpdateCompensation dest, MsgGmNoticeUpdateCompensation src)
        {
        }

        public static void Merge(MsgGmNoticeUpdateCompensation dest, MsgGmNoticeUpdateCompensation src)
        {
        }

	}
}
