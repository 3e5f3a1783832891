/*
 * Builds hand-coded protobuf readers and writers for feedback and customer-service data records,
 * plus static helpers that copy or merge them. Each record's constructor stamps its MsgId. Read
 * walks the field headers and routes known numbers into fields. Unknown numbers go to
 * LuaProtoUtility together with an extend table that is created lazily. Write emits only
 * non-default values, in field-number order. List records nest each element as a length-delimited
 * sub-message and hand its body to the element's own Read or Write. The helper classes deep-copy
 * list elements through the element helper's Copy.
 */
namespace game_common.net_msg
{
	using global::System;
	
	using global::System.Collections;
	using global::System.Collections.Generic;
	using global::System.ComponentModel;
	using global::System.IO;
	using global::ProtoBuf;
	using global::ProtoBuf.Meta;
	using global::ProtoBuf.Net;
	
	using global::XLua;

    //=========================================================
    //   id:3705570972  的消息
    //   备注:意见反馈列表消息
    //=========================================================

    //C#的消息类
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"FeedBackDataList")]
    public class FeedBackDataList : ProtoBuf.Net.Msg
    {
		
        //每个Lua反馈消息最后都有一个 extend，主要用来扩展消息，或是拓展自定义消息
        public XLua.LuaTable extend;
		
		//============================================================
        [global::ProtoBuf.ProtoMember(1, Name = @"datas", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::game_common.net_msg.FeedBackOneData> datas = new global::System.Collections.Generic.List<global::game_common.net_msg.FeedBackOneData>();
        /// <summary>
        /// MsgId is fixed here, so every instance carries the id that Read later passes to
        /// LuaProtoUtility for unknown fields.
        /// </summary>
        public FeedBackDataList()
        {
            MsgId = 3705570972; 
        }

        /// <summary>
        /// Decodes until ReadFieldHeader returns 0 at the end of the current message or
        /// sub-message. Only extend is reset, so if field 1 is absent a reused instance keeps its
        /// old datas.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
			// Dropped first so a table from a previous decode does not carry over; it is rebuilt
			// only if an unknown field appears in this stream.
			this.extend = null;
			
			int fieldNum = 0;
			while ((fieldNum = reader.ReadFieldHeader()) > 0)
        	{
        		switch (fieldNum)
				{
				//===========================================================
					case 1:
						// Remembers the field number so the do/while keeps consuming consecutive
						// repeated entries that share it. TryReadFieldHeader stops at the first
						// header with another number, which the outer while then handles.
						int fieldNumber1 = reader.FieldNumber;
						// Emptied before the run is read, so decoded items replace the list's
						// earlier contents rather than appending to them.
						datas.Clear();
						do
						{
							// StartSubItem reads the length prefix and limits the reader to this
							// element, so item7.Read's own loop ends at the element boundary.
							// EndSubItem then restores the outer limit.
							SubItemToken subToken1 = ProtoReader.StartSubItem(reader);
							global::game_common.net_msg.FeedBackOneData item7 = new global::game_common.net_msg.FeedBackOneData();
							item7.Read(reader);
							datas.Add(item7);
							ProtoReader.EndSubItem(subToken1, reader);
						} while (reader.TryReadFieldHeader(fieldNumber1));
					break;
				//===========================================================
					default:
						// Reached by any field number without a case, such as 2 here. The value is
						// handed to LuaProtoUtility together with this message's MsgId and the
						// field number.
						XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						// Creating the table only on the first unknown field means a message made
						// of known fields leaves extend null and never touches LuaManager.
						if (this.extend == null)
						{
							this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
						}
						
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, MsgId, fieldNum);
					break;
				}
			}
			
        }

        /// <summary>
        /// Each element becomes its own field-1 entry with the length-delimited wire type, which is
        /// the repeated layout Read's do/while consumes. An empty list writes nothing, and extend
        /// is never written back.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
			//===========================================================
			if (this.datas != null)
			{
				foreach (global::game_common.net_msg.FeedBackOneData item2 in this.datas)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					// The Start/End pair brackets the element so its length prefix covers exactly
					// what item2.Write emits.
					SubItemToken stoken1 = ProtoWriter.StartSubItem(item2, writer);
					item2.Write(writer);
					ProtoWriter.EndSubItem(stoken1, writer);
				}
			}
        }
		
    }
						
    //===========================================================
    //   id:2152439209  的消息
    //=========================================================

    //C#的消息类
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"FeedBackDataId")]
    public class FeedBackDataId : ProtoBuf.Net.Msg
    {
		
        //每个Lua反馈消息最后都有一个 extend，主要用来扩展消息，或是拓展自定义消息
        public XLua.LuaTable extend;
		
		//============================================================
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id;
        public FeedBackDataId()
        {
            MsgId = 2152439209; 
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
			this.extend = null;
			
			int fieldNum = 0;
			while ((fieldNum = reader.ReadFieldHeader()) > 0)
        	{
        		switch (fieldNum)
				{
				//===========================================================
					case 1:
					// Field 1 is a varint read as an unsigned 32-bit value.
					id = reader.ReadUInt32();
					break;
				//===========================================================
					default:
						XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						if (this.extend == null)
						{
							this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
						}
						
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, MsgId, fieldNum);
					break;
				}
			}
			
        }

        /// <summary>
        /// An id of 0 is left off the wire; a fresh instance reading that stream sees no field 1
        /// and keeps id at 0, so 0 round-trips with no bytes.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
			//===========================================================
			if (id != 0)
			{
			  	ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
	  			ProtoWriter.WriteUInt32(this.id, writer);
			}
        }
		
    }
						
    //===========================================================
    //   id:1338669589  的消息
    //   备注:客服信息
    //=========================================================

    //C#的消息类
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"CustomerVipData")]
    public class CustomerVipData : ProtoBuf.Net.Msg
    {
		
        //每个Lua反馈消息最后都有一个 extend，主要用来扩展消息，或是拓展自定义消息
        public XLua.LuaTable extend;
		
		//============================================================
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
		public int level;
		//============================================================
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"pay_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
		public int pay_num;
		//============================================================
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"show_hour", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
		public int show_hour;
		//============================================================
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"wechat", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
		public string wechat = "";
        public CustomerVipData()
        {
            MsgId = 1338669589; 
        }

        /// <summary>
        /// The switch assigns by field number, so fields may arrive in any order. For example,
        /// show_hour (field 4) is set correctly even though it is declared before wechat.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
			this.extend = null;
			
			int fieldNum = 0;
			while ((fieldNum = reader.ReadFieldHeader()) > 0)
        	{
        		switch (fieldNum)
				{
				//===========================================================
					case 1:
					level = reader.ReadInt32();
					break;
				//===========================================================
					case 2:
					pay_num = reader.ReadInt32();
					break;
				//===========================================================
					case 3:
					// On a fresh instance, an absent field 3 leaves wechat at its initial empty
					// string.
					wechat = reader.ReadString();
					break;
				//===========================================================
					case 4:
					show_hour = reader.ReadInt32();
					break;
				//===========================================================
					default:
						XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						if (this.extend == null)
						{
							this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
						}
						
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, MsgId, fieldNum);
					break;
				}
			}
			
        }

        /// <summary>
        /// Written in field-number order 1, 2, 3, 4, whatever the declaration order, and each value
        /// equal to its default is skipped. For example, level 5, pay_num 0, wechat "", show_hour
        /// 12 emits only fields 1 and 4.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
			//===========================================================
			if (level != 0)
			{
			  	ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
	  			ProtoWriter.WriteInt32(this.level, writer);
			}
			//===========================================================
			if (pay_num != 0)
			{
			  	ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
	  			ProtoWriter.WriteInt32(this.pay_num, writer);
			}
			//===========================================================
			if (wechat != "")
			{
			  	ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
	  			ProtoWriter.WriteString(this.wechat, writer);
			}
			//===========================================================
			if (show_hour != 0)
			{
			  	ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
	  			ProtoWriter.WriteInt32(this.show_hour, writer);
			}
        }
		
    }
						
    //===========================================================
    //   id:1524953353  的消息
    //=========================================================

    //C#的消息类
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"CustomerVipAllData")]
    public class CustomerVipAllData : ProtoBuf.Net.Msg
    {
		
        //每个Lua反馈消息最后都有一个 extend，主要用来扩展消息，或是拓展自定义消息
        public XLua.LuaTable extend;
		
		//============================================================
        [global::ProtoBuf.ProtoMember(1, Name = @"vip_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::game_common.net_msg.CustomerVipData> vip_data = new global::System.Collections.Generic.List<global::game_common.net_msg.CustomerVipData>();
        public CustomerVipAllData()
        {
            MsgId = 1524953353; 
        }

        /// <summary>
        /// Same repeated-field decoding as FeedBackDataList, with CustomerVipData elements each
        /// decoded by their own Read inside a sub-item boundary.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
			this.extend = null;
			
			int fieldNum = 0;
			while ((fieldNum = reader.ReadFieldHeader()) > 0)
        	{
        		switch (fieldNum)
				{
				//===========================================================
					case 1:
						// Consecutive field-1 entries are read in one run; vip_data is cleared
						// first, so the decoded items replace any earlier contents.
						int fieldNumber1 = reader.FieldNumber;
						vip_data.Clear();
						do
						{
							SubItemToken subToken1 = ProtoReader.StartSubItem(reader);
							global::game_common.net_msg.CustomerVipData item2 = new global::game_common.net_msg.CustomerVipData();
							item2.Read(reader);
							vip_data.Add(item2);
							ProtoReader.EndSubItem(subToken1, reader);
						} while (reader.TryReadFieldHeader(fieldNumber1));
					break;
				//===========================================================
					default:
						XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						if (this.extend == null)
						{
							this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
						}
						
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, MsgId, fieldNum);
					break;
				}
			}
			
        }

        /// <summary>
        /// Each CustomerVipData is written as a separate length-delimited field-1 entry; a null or
        /// empty list produces no bytes.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
			//===========================================================
			if (this.vip_data != null)
			{
				foreach (global::game_common.net_msg.CustomerVipData item3 in this.vip_data)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					SubItemToken stoken1 = ProtoWriter.StartSubItem(item3, writer);
					item3.Write(writer);
					ProtoWriter.EndSubItem(stoken1, writer);
				}
			}
        }
		
    }
						
	//消息的拷贝和合并类
	public class FeedBackOneDataHelper 
	{
		/// <summary>
		/// Assigns every field unconditionally, so zero and empty values in src overwrite dest.
		/// String fields end up referring to the same string objects.
		/// </summary>
		public static void Copy(global::game_common.net_msg.FeedBackOneData dest, global::game_common.net_msg.FeedBackOneData src)
		{
            dest.feedback_type = src.feedback_type;			
            dest.content = src.content;			
            dest.feedback_time = src.feedback_time;			
            dest.response_content = src.response_content;			
            dest.feedback_id = src.feedback_id;			
		}
		
		/// <summary>
		/// Only non-default src values override dest. With dest.feedback_time 100 and
		/// src.feedback_time 0, dest keeps 100, while src.content "x" replaces dest.content. A
		/// default in src therefore cannot clear a dest field.
		/// </summary>
		public static void Merge(global::game_common.net_msg.FeedBackOneData dest, global::game_common.net_msg.FeedBackOneData src)
		{
			//feedback_type
			if (src.feedback_type != 0)
			{		
           		dest.feedback_type = src.feedback_type;			
			}
			//content
			if (src.content != "")
			{		
           		dest.content = src.content;			
			}
			//feedback_time
			if (src.feedback_time != 0)
			{		
           		dest.feedback_time = src.feedback_time;			
			}
			//response_content
			if (src.response_content != "")
			{		
           		dest.response_content = src.response_content;			
			}
			//feedback_id
			if (src.feedback_id != 0)
			{		
           		dest.feedback_id = src.feedback_id;			
			}
		}
	} 
    //消息的拷贝和合并类
	public class FeedBackDataListHelper 
	{
		/// <summary>
		/// Rebuilds dest.datas from fresh FeedBackOneData objects filled by the element helper, so
		/// dest shares no element objects with src. extend and MsgId are left as they are.
		/// </summary>
		public static void Copy(global::game_common.net_msg.FeedBackDataList dest, global::game_common.net_msg.FeedBackDataList src)
		{
			dest.datas.Clear();
			foreach(global::game_common.net_msg.FeedBackOneData item in src.datas)
			{
				var dest_datas = new global::game_common.net_msg.FeedBackOneData();
				global::game_common.net_msg.FeedBackOneDataHelper.Copy(dest_datas, item);
				dest.datas.Add(dest_datas);
			}
		}
		
		/// <summary>
		/// Does the same as Copy: the list is replaced, not combined element by element, so dest
		/// ends up with exactly src's items.
		/// </summary>
		public static void Merge(global::game_common.net_msg.FeedBackDataList dest, global::game_common.net_msg.FeedBackDataList src)
		{
			dest.datas.Clear();
			foreach(global::game_common.net_msg.FeedBackOneData item in src.datas)
			{
				var dest_datas = new global::game_common.net_msg.FeedBackOneData();
				global::game_common.net_msg.FeedBackOneDataHelper.Copy(dest_datas, item);
				dest.datas.Add(dest_datas);
			}
		}
		
	} 
    //消息的拷贝和合并类
	public class FeedBackDataIdHelper 
	{
		/// <summary>
		/// Copies id even when it is 0.
		/// </summary>
		public static void Copy(global::game_common.net_msg.FeedBackDataId dest, global::game_common.net_msg.FeedBackDataId src)
		{
            dest.id = src.id;			
		}
		
		/// <summary>
		/// A zero src.id leaves dest.id as it was; for example, dest 7 and src 0 gives 7, while src
		/// 9 gives 9.
		/// </summary>
		public static void Merge(global::game_common.net_msg.FeedBackDataId dest, global::game_common.net_msg.FeedBackDataId src)
		{
			//id
			if (src.id != 0)
			{		
           		dest.id = src.id;			
			}
		}
	} 
    //消息的拷贝和合并类
	public class CustomerVipDataHelper 
	{
		/// <summary>
		/// Copies all four fields, including zeros and empty strings.
		/// </summary>
		public static void Copy(global::game_common.net_msg.CustomerVipData dest, global::game_common.net_msg.CustomerVipData src)
		{
            dest.level = src.level;			
            dest.pay_num = src.pay_num;			
            dest.wechat = src.wechat;			
            dest.show_hour = src.show_hour;			
		}
		
		/// <summary>
		/// Each field is overridden only by a non-default src value. With dest level 3, pay_num 50
		/// and src level 0, pay_num 80, the result is level 3, pay_num 80.
		/// </summary>
		public static void Merge(global::game_common.net_msg.CustomerVipData dest, global::game_common.net_msg.CustomerVipData src)
		{
			//level
			if (src.level != 0)
			{		
           		dest.level = src.level;			
			}
			//pay_num
			if (src.pay_num != 0)
			{		
           		dest.pay_num = src.pay_num;			
			}
			//wechat
			if (src.wechat != "")
			{		
           		dest.wechat = src.wechat;			
			}
			//show_hour
			if (src.show_hour != 0)
			{		
           		dest.show_hour = src.show_hour;			
			}
		}
	} 
    //消息的拷贝和合并类
	public class CustomerVipAllDataHelper 
	{
		/// <summary>
		/// Clears dest.vip_data and adds a new CustomerVipData per src element, filled by
		/// CustomerVipDataHelper.Copy, so the two lists share no element objects.
		/// </summary>
		public static void Copy(global::game_common.net_msg.CustomerVipAllData dest, global::game_common.net_msg.CustomerVipAllData src)
		{
			dest.vip_data.Clear();
			foreach(global::game_common.net_msg.CustomerVipData item in src.vip_data)
			{
				var dest_vip_data = new global::game_common.net_msg.CustomerVipData();
				global::game_common.net_msg.CustomerVipDataHelper.Copy(dest_vip_data, item);
				dest.vip_data.Add(dest_vip_data);
			}
		}
		
		/// <summary>
		/// Identical to Copy: dest.vip_data is replaced by copies of src's elements rather than
		/// merged entry by entry.
		/// </summary>
		public static void Merge(global::game_common.net_msg.CustomerVipAllData dest, global::game_common.net_msg.CustomerVipAllData src)
		{
			dest.vip_data.Clear();
			foreach(global::game_common.net_msg.CustomerVipData item in src.vip_data)
			{
				var dest_vip_data = new global::game_common.net_msg.CustomerVipData();
				global::game_common.net_msg.CustomerVipDataHelper.Copy(dest_vip_data, item);
				dest.vip_data.Add(dest_vip_data);
			}
		}
		
	} 
}
