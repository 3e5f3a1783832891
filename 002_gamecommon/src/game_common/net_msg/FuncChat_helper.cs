/*
 * Copies, merges and serializes friend, chat and help-task data for the network layer. The helper
 * classes hold static Copy and Merge methods. Copy overwrites every field of an existing
 * destination from a source. Merge overwrites only the fields whose source value is non-zero,
 * non-empty or non-null. The message classes encode their fields to protobuf wire format and
 * decode them back, keeping field numbers they do not know in a Lua table. FuncChatMsg_register
 * ties each message type to the numeric id that its constructor also stores in MsgId.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using XLua;
using ProtoBuf;
using ProtoBuf.Meta;

namespace game_common.net_msg
{
	/// <summary>
	/// Field-by-field transfer between two existing FriendStruct instances; neither method
	/// allocates a new instance.
	/// </summary>
	public class FriendStructHelper
    {
		/// <summary>
		/// Assigns all twenty-two fields unconditionally, so zero and empty values in src overwrite
		/// dest too. String fields share the same string reference, which is harmless because
		/// strings are immutable.
		/// </summary>
		public static void Copy(FriendStruct dest, FriendStruct src)
        {
			dest.playerid = src.playerid;
			dest.name = src.name;
			dest.sex = src.sex;
			dest.modelid = src.modelid;
			dest.career = src.career;
			dest.relation = src.relation;
			dest.qinmidu = src.qinmidu;
			dest.sendgifttimes = src.sendgifttimes;
			dest.lvl = src.lvl;
			dest.isonline = src.isonline;
			dest.combat = src.combat;
			dest.day_chat_time = src.day_chat_time;
			dest.group_uid = src.group_uid;
			dest.update_time = src.update_time;
			dest.house_flag = src.house_flag;
			dest.nick_name = src.nick_name;
			dest.head_id = src.head_id;
			dest.transfer_level = src.transfer_level;
			dest.wish_data = src.wish_data;
			dest.vip_lv = src.vip_lv;
			dest.follow_end_time = src.follow_end_time;
			dest.head_frame = src.head_frame;
		}
		/// <summary>
		/// Treats 0 and "" as "not set", so a merge can never reset a dest field to zero or empty.
		/// For example, with dest.lvl = 30, a src.lvl of 0 leaves 30 in place, while a src.lvl of
		/// 31 replaces it.
		/// </summary>
		public static void Merge(FriendStruct dest, FriendStruct src)
        {
			if (0!=src.playerid)
            {
				dest.playerid = src.playerid;
			}
			// A null name is not equal to "", so a null in src passes this check and is copied;
			// only the exact empty string is skipped.
			if (""!=src.name)
            {
				dest.name = src.name;
			}
			if (0!=src.sex)
            {
				dest.sex = src.sex;
			}
			if (0!=src.modelid)
            {
				dest.modelid = src.modelid;
			}
			if (0!=src.career)
            {
				dest.career = src.career;
			}
			if (0!=src.relation)
            {
				dest.relation = src.relation;
			}
			if (0!=src.qinmidu)
            {
				dest.qinmidu = src.qinmidu;
			}
			if (0!=src.sendgifttimes)
            {
				dest.sendgifttimes = src.sendgifttimes;
			}
			if (0!=src.lvl)
            {
				dest.lvl = src.lvl;
			}
			if (0!=src.isonline)
            {
				dest.isonline = src.isonline;
			}
			if (0!=src.combat)
            {
				dest.combat = src.combat;
			}
			if (0!=src.day_chat_time)
            {
				dest.day_chat_time = src.day_chat_time;
			}
			if (0!=src.group_uid)
            {
				dest.group_uid = src.group_uid;
			}
			if (0!=src.update_time)
            {
				dest.update_time = src.update_time;
			}
			if (0!=src.house_flag)
            {
				dest.house_flag = src.house_flag;
			}
			if (""!=src.nick_name)
            {
				dest.nick_name = src.nick_name;
			}
			if (0!=src.head_id)
            {
				dest.head_id = src.head_id;
			}
			if (0!=src.transfer_level)
            {
				dest.transfer_level = src.transfer_level;
			}
			if (0!=src.wish_data)
            {
				dest.wish_data = src.wish_data;
			}
			if (0!=src.vip_lv)
            {
				dest.vip_lv = src.vip_lv;
			}
			if (0!=src.follow_end_time)
            {
				dest.follow_end_time = src.follow_end_time;
			}
			if (0!=src.head_frame)
            {
				dest.head_frame = src.head_frame;
			}
		}
	}
	/// <summary>
	/// Copy and Merge for FriendGroupData, following the same unconditional and non-default rules
	/// as FriendStructHelper.
	/// </summary>
	public class FriendGroupDataHelper
    {
		public static void Copy(FriendGroupData dest, FriendGroupData src)
        {
			dest.uid = src.uid;
			dest.name = src.name;
			dest.group_type = src.group_type;
			dest.index = src.index;
			dest.op_type = src.op_type;
		}
		/// <summary>
		/// Because index and op_type are compared against 0, a src index of 0 cannot move a dest
		/// entry back to index 0 through Merge; Copy is needed for that.
		/// </summary>
		public static void Merge(FriendGroupData dest, FriendGroupData src)
        {
			if (0!=src.uid)
            {
				dest.uid = src.uid;
			}
			if (""!=src.name)
            {
				dest.name = src.name;
			}
			if (0!=src.group_type)
            {
				dest.group_type = src.group_type;
			}
			if (0!=src.index)
            {
				dest.index = src.index;
			}
			if (0!=src.op_type)
            {
				dest.op_type = src.op_type;
			}
		}
	}
	/// <summary>
	/// Transfers the seven SyncMap collections and the group_uid scalar of a FriendRecord. The map
	/// contents themselves are delegated to SyncMapHelper.
	/// </summary>
	public class FriendRecordHelper
    {
		/// <summary>
		/// Makes dest mirror src exactly, including nullness. A null map in src clears the dest
		/// reference, and a non-null map is copied into dest's own SyncMap instance.
		/// </summary>
		public static void Copy(FriendRecord dest, FriendRecord src)
        {
			// Sets dest to null instead of leaving its old map, so after Copy a null in src always
			// means a null in dest.
			if (src.friends==null)
            {
				dest.friends=null;
			}else 
            {
				// Reuses an existing dest map when there is one and only allocates when dest has
				// none. Code that holds a reference to dest.friends therefore sees the copied
				// contents.
				if (dest.friends==null)
                {
					dest.friends=new SyncMap();
				}
				SyncMapHelper.Copy(dest.friends, src.friends);
			}
			if (src.black==null)
            {
				dest.black=null;
			}else 
            {
				if (dest.black==null)
                {
					dest.black=new SyncMap();
				}
				SyncMapHelper.Copy(dest.black, src.black);
			}
			if (src.teammates==null)
            {
				dest.teammates=null;
			}else 
            {
				if (dest.teammates==null)
                {
					dest.teammates=new SyncMap();
				}
				SyncMapHelper.Copy(dest.teammates, src.teammates);
			}
			if (src.recentchats==null)
            {
				dest.recentchats=null;
			}else 
            {
				if (dest.recentchats==null)
                {
					dest.recentchats=new SyncMap();
				}
				SyncMapHelper.Copy(dest.recentchats, src.recentchats);
			}
			if (src.recenthelps==null)
            {
				dest.recenthelps=null;
			}else 
            {
				if (dest.recenthelps==null)
                {
					dest.recenthelps=new SyncMap();
				}
				SyncMapHelper.Copy(dest.recenthelps, src.recenthelps);
			}
			if (src.grouplist==null)
            {
				dest.grouplist=null;
			}else 
            {
				if (dest.grouplist==null)
                {
					dest.grouplist=new SyncMap();
				}
				SyncMapHelper.Copy(dest.grouplist, src.grouplist);
			}
			// group_uid is the only scalar in the record. It is copied directly between the map
			// transfers, so a src value of 0 clears it.
			dest.group_uid = src.group_uid;
			if (src.enemies==null)
            {
				dest.enemies=null;
			}else 
            {
				if (dest.enemies==null)
                {
					dest.enemies=new SyncMap();
				}
				SyncMapHelper.Copy(dest.enemies, src.enemies);
			}
		}
		/// <summary>
		/// Null maps in src are skipped entirely, and non-null maps are combined into dest through
		/// SyncMapHelper.Merge. A zero group_uid is likewise ignored.
		/// </summary>
		public static void Merge(FriendRecord dest, FriendRecord src)
        {
			// A missing friends map in src means "no change", which differs from Copy, where it
			// would null out dest.friends.
			if (null!=src.friends)
            {
				if (dest.friends==null)
                {
					dest.friends=new SyncMap();
				}
				SyncMapHelper.Merge(dest.friends, src.friends);
			}
			if (null!=src.black)
            {
				if (dest.black==null)
                {
					dest.black=new SyncMap();
				}
				SyncMapHelper.Merge(dest.black, src.black);
			}
			if (null!=src.teammates)
            {
				if (dest.teammates==null)
                {
					dest.teammates=new SyncMap();
				}
				SyncMapHelper.Merge(dest.teammates, src.teammates);
			}
			if (null!=src.recentchats)
            {
				if (dest.recentchats==null)
                {
					dest.recentchats=new SyncMap();
				}
				SyncMapHelper.Merge(dest.recentchats, src.recentchats);
			}
			if (null!=src.recenthelps)
            {
				if (dest.recenthelps==null)
                {
					dest.recenthelps=new SyncMap();
				}
				SyncMapHelper.Merge(dest.recenthelps, src.recenthelps);
			}
			if (null!=src.grouplist)
            {
				if (dest.grouplist==null)
                {
					dest.grouplist=new SyncMap();
				}
				SyncMapHelper.Merge(dest.grouplist, src.grouplist);
			}
			// Only a non-zero group_uid replaces the current one. If src carries 0, dest keeps,
			// for example, 12 unchanged.
			if (0!=src.group_uid)
            {
				dest.group_uid = src.group_uid;
			}
			if (null!=src.enemies)
            {
				if (dest.enemies==null)
                {
					dest.enemies=new SyncMap();
				}
				SyncMapHelper.Merge(dest.enemies, src.enemies);
			}
		}
	}
	/// <summary>
	/// Copy and Merge for the three integer fields of FriendGiftStruct.
	/// </summary>
	public class FriendGiftStructHelper
    {
		public static void Copy(FriendGiftStruct dest, FriendGiftStruct src)
        {
			dest.itemid = src.itemid;
			dest.index = src.index;
			dest.num = src.num;
		}
		/// <summary>
		/// A src num of 0 is indistinguishable from "not sent", so Merge cannot lower dest.num to
		/// zero; it can only change it to another non-zero count.
		/// </summary>
		public static void Merge(FriendGiftStruct dest, FriendGiftStruct src)
        {
			if (0!=src.itemid)
            {
				dest.itemid = src.itemid;
			}
			if (0!=src.index)
            {
				dest.index = src.index;
			}
			if (0!=src.num)
            {
				dest.num = src.num;
			}
		}
	}
	/// <summary>
	/// Copy and Merge for PlayerIconData. Its two URL strings are skipped by Merge only when they
	/// are exactly "".
	/// </summary>
	public class PlayerIconDataHelper
    {
		public static void Copy(PlayerIconData dest, PlayerIconData src)
        {
			dest.pic_url = src.pic_url;
			dest.state = src.state;
			dest.small_pic_url = src.small_pic_url;
			dest.is_hide = src.is_hide;
		}
		public static void Merge(PlayerIconData dest, PlayerIconData src)
        {
			if (""!=src.pic_url)
            {
				dest.pic_url = src.pic_url;
			}
			if (0!=src.state)
            {
				dest.state = src.state;
			}
			if (""!=src.small_pic_url)
            {
				dest.small_pic_url = src.small_pic_url;
			}
			if (0!=src.is_hide)
            {
				dest.is_hide = src.is_hide;
			}
		}
	}
	/// <summary>
	/// Copy and Merge for CityData. The integer codes are skipped on 0 and the two description
	/// strings on "".
	/// </summary>
	public class CityDataHelper
    {
		public static void Copy(CityData dest, CityData src)
        {
			dest.city_code = src.city_code;
			dest.country_code = src.country_code;
			dest.province_des = src.province_des;
			dest.city_des = src.city_des;
			dest.is_hide = src.is_hide;
		}
		public static void Merge(CityData dest, CityData src)
        {
			if (0!=src.city_code)
            {
				dest.city_code = src.city_code;
			}
			if (0!=src.country_code)
            {
				dest.country_code = src.country_code;
			}
			if (""!=src.province_des)
            {
				dest.province_des = src.province_des;
			}
			if (""!=src.city_des)
            {
				dest.city_des = src.city_des;
			}
			if (0!=src.is_hide)
            {
				dest.is_hide = src.is_hide;
			}
		}
	}
	/// <summary>
	/// Holds the single registration call that links every chat message class in this file to its
	/// wire id.
	/// </summary>
	public class FuncChatMsg_register
    {
		/// <summary>
		/// Registers five message types with MsgFactory under the same constants their constructors
		/// assign to MsgId. Changing a number in only one of the two places would make the id
		/// stored in a message differ from the id it is registered under.
		/// </summary>
		public static void Register()
        {
			MsgFactory.RegCreator<MsgFuncChatRequest>(1891586593);
			MsgFactory.RegCreator<MsgFuncChatGetTaskInfoRequest>(1631117750);
			MsgFactory.RegCreator<MsgFuncChatGetTaskInfoResponse>(2090024185);
			MsgFactory.RegCreator<MsgRequestHelpOtherFinishTask>(3542191719);
			MsgFactory.RegCreator<MsgResponseHelpOtherFinishTask>(2042028149);
		}
	}
	/// <summary>
	/// Chat request message with a message type, two repeated parameter lists, a channel, a
	/// receiver id and a help flag. Read and Write below encode these fields directly, using the
	/// same field numbers as the ProtoMember attributes.
	/// </summary>
	[Serializable, ProtoContract(Name=@"MsgFuncChatRequest")]
	public  class MsgFuncChatRequest : ProtoBuf.Net.Msg
	{
		
		/// <summary>
		/// Receives every field whose number is not 1 to 6 during Read. It stays null when the
		/// input holds only known fields.
		/// </summary>
		public LuaTable extend;
		
		[DefaultValue((int)0)]
		[ProtoMember(1, IsRequired = false, Name=@"msgtype", DataFormat = DataFormat.TwosComplement)]
		public  int msgtype;

		/// <summary>
		/// Both lists start empty rather than null, which lets Read append to them and lets the
		/// helper methods call Clear without a null check.
		/// </summary>
		[ProtoMember(2, Name=@"paramint", DataFormat = DataFormat.TwosComplement)]
		public List<int> paramint = new List<int>();

		[ProtoMember(3, Name=@"paramstring", DataFormat = DataFormat.Default)]
		public List<string> paramstring = new List<string>();

		[DefaultValue((int)0)]
		[ProtoMember(4, IsRequired = false, Name=@"chatchannel", DataFormat = DataFormat.TwosComplement)]
		public  int chatchannel;

		[ProtoMember(5, IsRequired = false, Name=@"receiveid", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((int)0)]
		public  int receiveid;

		[DefaultValue((int)0)]
		[ProtoMember(6, IsRequired = false, Name=@"ishelp", DataFormat = DataFormat.TwosComplement)]
		public  int ishelp;

		/// <summary>
		/// Stamps the instance with the same id that Register passes to MsgFactory.
		/// </summary>
		public MsgFuncChatRequest()
		{
			MsgId = (uint)1891586593;
		}
        /// <summary>
        /// Reads field headers until ReadFieldHeader returns 0, dispatching on the field number.
        /// Scalar fields absent from the input keep whatever value the instance already held.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
			// Drops any table left from an earlier Read, so unknown fields from a previous message
			// do not carry over.
			extend = null;
			int fieldnumber = 0;
			while ((fieldnumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldnumber)
				{
				case 1:
					msgtype = (System.Int32)reader.ReadInt32();
					break;
				case 2:
					// A length-delimited wire type means the integers arrive packed in one block.
					// Each varint inside it is appended until the sub-item is exhausted, so three
					// packed values add three entries.
					if (reader.WireType == global::ProtoBuf.WireType.String)
					{
					var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant,reader))
						{
						paramint.Add((System.Int32)reader.ReadInt32());
						}
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					}else{
						// For the unpacked form, keeps reading values while the next header
						// carries the same field number. TryReadFieldHeader leaves any other
						// header for the outer loop.
						int num = reader.FieldNumber;
						do{
						paramint.Add((System.Int32)reader.ReadInt32());
						}while (reader.TryReadFieldHeader(num));
					}
					break;
				case 3:
					{
					int num = reader.FieldNumber;
					// Clears the list before filling it, so only the strings of this run of field
					// 3 remain. paramint, by contrast, is appended to without clearing.
					paramstring.Clear();
					do {
					paramstring.Add((System.String)reader.ReadString());
					} while (reader.TryReadFieldHeader(num));
					}
					break;
				case 4:
					chatchannel = (System.Int32)reader.ReadInt32();
					break;
				case 5:
					receiveid = (System.Int32)reader.ReadInt32();
					break;
				case 6:
					ishelp = (System.Int32)reader.ReadInt32();
					break;
				// Creates the Lua table keyed by MsgId on the first unknown field only.
				// ReadFieldItem then stores that field in it, consuming its value from the reader.
				default:
					var luaEnv = LuaManager.Instance.LuaEnv;
					if (extend == null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldnumber);
					break;
				}
			}
        }

        /// <summary>
        /// Writes fields in ascending number order and omits scalars equal to 0. A decoder
        /// therefore sees an omitted field as 0 through the field's initial value.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
			if (0!=msgtype)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32((int)msgtype, writer);
			}
			// Writes each list element with its own header, in the unpacked form. Read accepts
			// both this form and the packed one.
			if(paramint!=null)
			{
				List<int>.Enumerator enumerator = paramint.GetEnumerator();
				try 
				{
				while (enumerator.MoveNext())
				{
					ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
					ProtoWriter.WriteInt32(enumerator.Current, writer);
				}
				}
				finally 
				{
					enumerator.Dispose();
				}
			}
			if(paramstring!=null)
			{
				List<string>.Enumerator enumerator = paramstring.GetEnumerator();
				try 
				{
				while (enumerator.MoveNext())
				{
					ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
					ProtoWriter.WriteString(enumerator.Current, writer);
				}
				}
				finally 
				{
					enumerator.Dispose();
				}
			}
			if (0!=chatchannel)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32((int)chatchannel, writer);
			}
			if (0!=receiveid)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteInt32((int)receiveid, writer);
			}
			if (0!=ishelp)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
				ProtoWriter.WriteInt32((int)ishelp, writer);
			}
        }

	}
	
	
	/// <summary>
	/// Request for task information in a chat channel, identified by player id and uid. Its Read,
	/// Write and unknown-field handling follow the same scheme as MsgFuncChatRequest.
	/// </summary>
	[Serializable, ProtoContract(Name=@"MsgFuncChatGetTaskInfoRequest")]
	public  class MsgFuncChatGetTaskInfoRequest : ProtoBuf.Net.Msg
	{
		
		public LuaTable extend;
		
		[ProtoMember(1, IsRequired = false, Name=@"msgtype", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((int)0)]
		public  int msgtype;

		[DefaultValue((int)0)]
		[ProtoMember(2, IsRequired = false, Name=@"playerid", DataFormat = DataFormat.TwosComplement)]
		public  int playerid;

		[DefaultValue("")]
		[ProtoMember(3, IsRequired = false, Name=@"uid", DataFormat = DataFormat.Default)]
		public  string uid = "";

		[DefaultValue((int)0)]
		[ProtoMember(4, IsRequired = false, Name=@"chatchannel", DataFormat = DataFormat.TwosComplement)]
		public  int chatchannel;

		public MsgFuncChatGetTaskInfoRequest()
		{
			MsgId = (uint)1631117750;
		}
        /// <summary>
        /// The field set holds only scalars and one string, so each case assigns directly. A
        /// repeated field number overwrites the earlier value.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
			extend = null;
			int fieldnumber = 0;
			while ((fieldnumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldnumber)
				{
				case 1:
					msgtype = (System.Int32)reader.ReadInt32();
					break;
				case 2:
					playerid = (System.Int32)reader.ReadInt32();
					break;
				case 3:
					uid = (System.String)reader.ReadString();
					break;
				case 4:
					chatchannel = (System.Int32)reader.ReadInt32();
					break;
				default:
					var luaEnv = LuaManager.Instance.LuaEnv;
					if (extend == null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldnumber);
					break;
				}
			}
        }

        public override void Write(ProtoWriter writer)
        {
			if (0!=msgtype)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32((int)msgtype, writer);
			}
			if (0!=playerid)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32((int)playerid, writer);
			}
			// An empty uid is not written at all, so an empty uid and a missing uid encode the
			// same way.
			if (""!=uid)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString((System.String)uid, writer);
			}
			if (0!=chatchannel)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32((int)chatchannel, writer);
			}
        }

	}
	
	
	/// <summary>
	/// Reply to the task-information request, carrying uid, result, reason, channel and team id. It
	/// uses the same encoding rules as the request.
	/// </summary>
	[Serializable, ProtoContract(Name=@"MsgFuncChatGetTaskInfoResponse")]
	public  class MsgFuncChatGetTaskInfoResponse : ProtoBuf.Net.Msg
	{
		
		public LuaTable extend;
		
		[DefaultValue((int)0)]
		[ProtoMember(1, IsRequired = false, Name=@"msgtype", DataFormat = DataFormat.TwosComplement)]
		public  int msgtype;

		[ProtoMember(2, IsRequired = false, Name=@"uid", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public  string uid = "";

		[DefaultValue((int)0)]
		[ProtoMember(3, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
		public  int result;

		[DefaultValue((int)0)]
		[ProtoMember(4, IsRequired = false, Name=@"reason", DataFormat = DataFormat.TwosComplement)]
		public  int reason;

		[DefaultValue((int)0)]
		[ProtoMember(5, IsRequired = false, Name=@"chatchannel", DataFormat = DataFormat.TwosComplement)]
		public  int chatchannel;

		[DefaultValue((int)0)]
		[ProtoMember(6, IsRequired = false, Name=@"teamid", DataFormat = DataFormat.TwosComplement)]
		public  int teamid;

		public MsgFuncChatGetTaskInfoResponse()
		{
			MsgId = (uint)2090024185;
		}
        /// <summary>
        /// Fields 1 to 6 map to the members in declaration order. Anything else goes into extend
        /// through the Lua helper.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
			extend = null;
			int fieldnumber = 0;
			while ((fieldnumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldnumber)
				{
				case 1:
					msgtype = (System.Int32)reader.ReadInt32();
					break;
				case 2:
					uid = (System.String)reader.ReadString();
					break;
				case 3:
					result = (System.Int32)reader.ReadInt32();
					break;
				case 4:
					reason = (System.Int32)reader.ReadInt32();
					break;
				case 5:
					chatchannel = (System.Int32)reader.ReadInt32();
					break;
				case 6:
					teamid = (System.Int32)reader.ReadInt32();
					break;
				default:
					var luaEnv = LuaManager.Instance.LuaEnv;
					if (extend == null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldnumber);
					break;
				}
			}
        }

        public override void Write(ProtoWriter writer)
        {
			if (0!=msgtype)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32((int)msgtype, writer);
			}
			if (""!=uid)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString((System.String)uid, writer);
			}
			if (0!=result)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32((int)result, writer);
			}
			if (0!=reason)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32((int)reason, writer);
			}
			if (0!=chatchannel)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteInt32((int)chatchannel, writer);
			}
			if (0!=teamid)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
				ProtoWriter.WriteInt32((int)teamid, writer);
			}
        }

	}
	
	
	/// <summary>
	/// Request to help with another player's task, carrying help id, uid, item id, a list of
	/// indices and a task id.
	/// </summary>
	[Serializable, ProtoContract(Name=@"MsgRequestHelpOtherFinishTask")]
	public  class MsgRequestHelpOtherFinishTask : ProtoBuf.Net.Msg
	{
		
		public LuaTable extend;
		
		[DefaultValue((int)0)]
		[ProtoMember(1, IsRequired = false, Name=@"helpid", DataFormat = DataFormat.TwosComplement)]
		public  int helpid;

		[ProtoMember(2, IsRequired = false, Name=@"uid", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public  string uid = "";

		[DefaultValue((int)0)]
		[ProtoMember(3, IsRequired = false, Name=@"itemid", DataFormat = DataFormat.TwosComplement)]
		public  int itemid;

		[ProtoMember(4, Name=@"indexlist", DataFormat = DataFormat.TwosComplement)]
		public List<int> indexlist = new List<int>();

		[DefaultValue((int)0)]
		[ProtoMember(5, IsRequired = false, Name=@"taskid", DataFormat = DataFormat.TwosComplement)]
		public  int taskid;

		public MsgRequestHelpOtherFinishTask()
		{
			MsgId = (uint)3542191719;
		}
        public override void Read(ProtoReader reader)
        {
			extend = null;
			int fieldnumber = 0;
			while ((fieldnumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldnumber)
				{
				case 1:
					helpid = (System.Int32)reader.ReadInt32();
					break;
				case 2:
					uid = (System.String)reader.ReadString();
					break;
				case 3:
					itemid = (System.Int32)reader.ReadInt32();
					break;
				// indexlist accepts both the packed block and repeated single values, and appends
				// to whatever the list already holds.
				case 4:
					if (reader.WireType == global::ProtoBuf.WireType.String)
					{
					var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant,reader))
						{
						indexlist.Add((System.Int32)reader.ReadInt32());
						}
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					}else{
						int num = reader.FieldNumber;
						do{
						indexlist.Add((System.Int32)reader.ReadInt32());
						}while (reader.TryReadFieldHeader(num));
					}
					break;
				case 5:
					taskid = (System.Int32)reader.ReadInt32();
					break;
				default:
					var luaEnv = LuaManager.Instance.LuaEnv;
					if (extend == null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldnumber);
					break;
				}
			}
        }

        public override void Write(ProtoWriter writer)
        {
			if (0!=helpid)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32((int)helpid, writer);
			}
			if (""!=uid)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString((System.String)uid, writer);
			}
			if (0!=itemid)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32((int)itemid, writer);
			}
			// Each index is emitted with its own field-4 header, so an empty list writes nothing
			// for this field.
			if(indexlist!=null)
			{
				List<int>.Enumerator enumerator = indexlist.GetEnumerator();
				try 
				{
				while (enumerator.MoveNext())
				{
					ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
					ProtoWriter.WriteInt32(enumerator.Current, writer);
				}
				}
				finally 
				{
					enumerator.Dispose();
				}
			}
			if (0!=taskid)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteInt32((int)taskid, writer);
			}
        }

	}
	
	
	/// <summary>
	/// Two-field reply to a help request, holding result and reason.
	/// </summary>
	[Serializable, ProtoContract(Name=@"MsgResponseHelpOtherFinishTask")]
	public  class MsgResponseHelpOtherFinishTask : ProtoBuf.Net.Msg
	{
		
		public LuaTable extend;
		
		[ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((int)0)]
		public  int result;

		[ProtoMember(2, IsRequired = false, Name=@"reason", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((int)0)]
		public  int reason;

		public MsgResponseHelpOtherFinishTask()
		{
			MsgId = (uint)2042028149;
		}
        /// <summary>
        /// Only fields 1 and 2 are known. Every other field number is routed into the extend Lua
        /// table.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
			extend = null;
			int fieldnumber = 0;
			while ((fieldnumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldnumber)
				{
				case 1:
					result = (System.Int32)reader.ReadInt32();
					break;
				case 2:
					reason = (System.Int32)reader.ReadInt32();
					break;
				default:
					var luaEnv = LuaManager.Instance.LuaEnv;
					if (extend == null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldnumber);
					break;
				}
			}
        }

        /// <summary>
        /// When both result and reason are 0, nothing is written and the encoded body is empty.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
			if (0!=result)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32((int)result, writer);
			}
			if (0!=reason)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32((int)reason, writer);
			}
        }

	}
	
	/// <summary>
	/// Copy and Merge for MsgFuncChatRequest, including its two lists. The extend table and MsgId
	/// are not transferred.
	/// </summary>
	public class MsgFuncChatRequestHelper
    {
		/// <summary>
		/// Rebuilds dest's lists element by element instead of sharing src's list objects, so later
		/// changes to one list do not affect the other.
		/// </summary>
		public static void Copy(MsgFuncChatRequest dest, MsgFuncChatRequest src)
        {
			dest.msgtype = src.msgtype;
			dest.paramint.Clear();
			foreach (int i in src.paramint)
			{
				dest.paramint.Add(i);
			}
			dest.paramstring.Clear();
			foreach (string i in src.paramstring)
			{
				dest.paramstring.Add(i);
			}
			dest.chatchannel = src.chatchannel;
			dest.receiveid = src.receiveid;
			dest.ishelp = src.ishelp;
		}
		/// <summary>
		/// Scalars follow the non-zero rule, but both lists are replaced outright. An empty list in
		/// src therefore empties dest's list instead of leaving it untouched.
		/// </summary>
		public static void Merge(MsgFuncChatRequest dest, MsgFuncChatRequest src)
        {
			if (0!=src.msgtype)
            {
				dest.msgtype = src.msgtype;
			}
			dest.paramint.Clear();
			foreach (int i in src.paramint)
			{
				dest.paramint.Add(i);
			}
			dest.paramstring.Clear();
			foreach (string i in src.paramstring)
			{
				dest.paramstring.Add(i);
			}
			if (0!=src.chatchannel)
            {
				dest.chatchannel = src.chatchannel;
			}
			if (0!=src.receiveid)
            {
				dest.receiveid = src.receiveid;
			}
			if (0!=src.ishelp)
            {
				dest.ishelp = src.ishelp;
			}
		}
	}
	/// <summary>
	/// Copy and Merge for MsgFuncChatGetTaskInfoRequest. The extend table and MsgId are not
	/// transferred.
	/// </summary>
	public class MsgFuncChatGetTaskInfoRequestHelper
    {
		public static void Copy(MsgFuncChatGetTaskInfoRequest dest, MsgFuncChatGetTaskInfoRequest src)
        {
			dest.msgtype = src.msgtype;
			dest.playerid = src.playerid;
			dest.uid = src.uid;
			dest.chatchannel = src.chatchannel;
		}
		/// <summary>
		/// Skips a msgtype, playerid or chatchannel of 0 and a uid of "". Merging a src that holds
		/// only default values leaves dest unchanged.
		/// </summary>
		public static void Merge(MsgFuncChatGetTaskInfoRequest dest, MsgFuncChatGetTaskInfoRequest src)
        {
			if (0!=src.msgtype)
            {
				dest.msgtype = src.msgtype;
			}
			if (0!=src.playerid)
            {
				dest.playerid = src.playerid;
			}
			if (""!=src.uid)
            {
				dest.uid = src.uid;
			}
			if (0!=src.chatchannel)
            {
				dest.chatchannel = src.chatchannel;
			}
		}
	}
	/// <summary>
	/// Copy and Merge for MsgFuncChatGetTaskInfoResponse, covering its six wire fields.
	/// </summary>
	public class MsgFuncChatGetTaskInfoResponseHelper
    {
		public static void Copy(MsgFuncChatGetTaskInfoResponse dest, MsgFuncChatGetTaskInfoResponse src)
        {
			dest.msgtype = src.msgtype;
			dest.uid = src.uid;
			dest.result = src.result;
			dest.reason = src.reason;
			dest.chatchannel = src.chatchannel;
			dest.teamid = src.teamid;
		}
		/// <summary>
		/// Because result and reason are compared against 0, a src reply whose result is 0 leaves
		/// dest's earlier result in place.
		/// </summary>
		public static void Merge(MsgFuncChatGetTaskInfoResponse dest, MsgFuncChatGetTaskInfoResponse src)
        {
			if (0!=src.msgtype)
            {
				dest.msgtype = src.msgtype;
			}
			if (""!=src.uid)
            {
				dest.uid = src.uid;
			}
			if (0!=src.result)
            {
				dest.result = src.result;
			}
			if (0!=src.reason)
            {
				dest.reason = src.reason;
			}
			if (0!=src.chatchannel)
            {
				dest.chatchannel = src.chatchannel;
			}
			if (0!=src.teamid)
            {
				dest.teamid = src.teamid;
			}
		}
	}
}
