/*
 * Defines the four network messages for fetching feedback and customer-service data: two requests
 * with no fields and two responses that each carry one repeated field 1. The repeated field holds
 * FeedBackOneData or CustomerVipData records. Each constructor fixes MsgId. The responses decode
 * field 1 element by element through the element's own Read, and send unknown field numbers with a
 * lazily built extend table to LuaProtoUtility. Static helpers copy the response lists element by
 * element through the element helpers, and do nothing for the requests.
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

    //========================================================
	//   id:3209708651  的消息
	//   备注:意见反馈列表消息
	//   方向:C->S;
	//========================================================
	
    //C#的消息类
    [global::System.Serializable]	
    [global::ProtoBuf.ProtoContract(Name = @"MsgRequestFeedBackList")]
    public class MsgRequestFeedBackList : ProtoBuf.Net.Msg
    {
        //每个Lua反馈消息最后都有一个 extend，主要用来扩展消息，或是拓展自定义消息
        public XLua.LuaTable extend;
		
        public MsgRequestFeedBackList()
        {
            MsgId = 3209708651; 
        }

        /// <summary>
        /// Has no fields, so Read consumes nothing and leaves extend unassigned, and Write below
        /// emits an empty body.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {

        }
    }

					
    //========================================================
	//   id:1311218736  的消息
	//   备注:反馈列表消息
	//   方向:S->C;
	//========================================================
	
    //C#的消息类
    [global::System.Serializable]	
    [global::ProtoBuf.ProtoContract(Name = @"MsgResponseFeedBackList")]
    public class MsgResponseFeedBackList : ProtoBuf.Net.Msg
    {
        //每个Lua反馈消息最后都有一个 extend，主要用来扩展消息，或是拓展自定义消息
        public XLua.LuaTable extend;
		
		//============================================================
        [global::ProtoBuf.ProtoMember(1, Name = @"datas", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::game_common.net_msg.FeedBackOneData> datas = new global::System.Collections.Generic.List<global::game_common.net_msg.FeedBackOneData>();
		
        /// <summary>
        /// The field layout matches FeedBackDataList; only this MsgId distinguishes the two.
        /// </summary>
        public MsgResponseFeedBackList()
        {
            MsgId = 1311218736; 
        }
	
        /// <summary>
        /// Only extend is reset up front, so datas is replaced only when field 1 is present in the
        /// stream.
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
						// Keeps reading while the next header repeats this field number,
						// collecting one element per entry.
						int fieldNumber1 = reader.FieldNumber;
						datas.Clear();
						do
						{
							// The sub-item token bounds the element so item7.Read stops at its end
							// instead of running into the next entry.
							SubItemToken subToken1 = ProtoReader.StartSubItem(reader);
							global::game_common.net_msg.FeedBackOneData item7 = new global::game_common.net_msg.FeedBackOneData();
							item7.Read(reader);
							datas.Add(item7);
							ProtoReader.EndSubItem(subToken1, reader);
						} while (reader.TryReadFieldHeader(fieldNumber1));
					break;
				//===========================================================
					default:
						XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						// Created on the first unknown field only; a response with nothing but
						// field 1 leaves extend null.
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
        /// One field-1 entry per element, each length-delimited through Start/EndSubItem, which
        /// matches the repeated layout Read expects.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
			//===========================================================
			if (this.datas != null)
			{
				foreach (global::game_common.net_msg.FeedBackOneData item2 in this.datas)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					SubItemToken stoken1 = ProtoWriter.StartSubItem(item2, writer);
					item2.Write(writer);
					ProtoWriter.EndSubItem(stoken1, writer);
				}
			}
        }
    }
						
    //========================================================
	//   id:41831563  的消息
	//   方向:C->S;
	//========================================================
	
    //C#的消息类
    [global::System.Serializable]	
    [global::ProtoBuf.ProtoContract(Name = @"MsgRequestCustomerVipData")]
    public class MsgRequestCustomerVipData : ProtoBuf.Net.Msg
    {
        //每个Lua反馈消息最后都有一个 extend，主要用来扩展消息，或是拓展自定义消息
        public XLua.LuaTable extend;
		
        public MsgRequestCustomerVipData()
        {
            MsgId = 41831563; 
        }

        /// <summary>
        /// With no fields, the body is empty in both directions.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {

        }
    }

					
    //========================================================
	//   id:3843499683  的消息
	//   方向:S->C;
	//========================================================
	
    //C#的消息类
    [global::System.Serializable]	
    [global::ProtoBuf.ProtoContract(Name = @"MsgResponseCustomerVipData")]
    public class MsgResponseCustomerVipData : ProtoBuf.Net.Msg
    {
        //每个Lua反馈消息最后都有一个 extend，主要用来扩展消息，或是拓展自定义消息
        public XLua.LuaTable extend;
		
		//============================================================
        [global::ProtoBuf.ProtoMember(1, Name = @"vip_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::game_common.net_msg.CustomerVipData> vip_data = new global::System.Collections.Generic.List<global::game_common.net_msg.CustomerVipData>();
		
        /// <summary>
        /// The field layout matches CustomerVipAllData; only this MsgId tells them apart.
        /// </summary>
        public MsgResponseCustomerVipData()
        {
            MsgId = 3843499683; 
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
						int fieldNumber1 = reader.FieldNumber;
						// Cleared at the start of the run so the decoded entries replace the
						// list's previous contents.
						vip_data.Clear();
						do
						{
							// Each entry is a nested CustomerVipData that decodes itself within
							// the sub-item limit.
							SubItemToken subToken1 = ProtoReader.StartSubItem(reader);
							global::game_common.net_msg.CustomerVipData item2 = new global::game_common.net_msg.CustomerVipData();
							item2.Read(reader);
							vip_data.Add(item2);
							ProtoReader.EndSubItem(subToken1, reader);
						} while (reader.TryReadFieldHeader(fieldNumber1));
					break;
				//===========================================================
					default:
						// Unknown field numbers go to LuaProtoUtility with this MsgId and the
						// lazily created extend table.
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
        /// Writes each CustomerVipData as a length-delimited field-1 entry; an empty list writes
        /// nothing.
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
	public class MsgRequestFeedBackListHelper
	{
		/// <summary>
		/// With no fields, both Copy and Merge leave dest unchanged.
		/// </summary>
		public static void Copy(global::game_common.net_msg.MsgRequestFeedBackList dest, global::game_common.net_msg.MsgRequestFeedBackList src)
		{
		}
		
		public static void Merge(global::game_common.net_msg.MsgRequestFeedBackList dest, global::game_common.net_msg.MsgRequestFeedBackList src)
		{
		}
	} 
    //消息的拷贝和合并类
	public class MsgResponseFeedBackListHelper 
	{
		/// <summary>
		/// Deep-copies datas: dest gets new FeedBackOneData objects filled from src's, in the same
		/// order.
		/// </summary>
		public static void Copy(global::game_common.net_msg.MsgResponseFeedBackList dest, global::game_common.net_msg.MsgResponseFeedBackList src)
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
		/// Same as Copy, so dest.datas ends up holding copies of exactly src's items.
		/// </summary>
		public static void Merge(global::game_common.net_msg.MsgResponseFeedBackList dest, global::game_common.net_msg.MsgResponseFeedBackList src)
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
	public class MsgRequestCustomerVipDataHelper 
	{
		/// <summary>
		/// No fields, so both methods leave dest unchanged.
		/// </summary>
		public static void Copy(global::game_common.net_msg.MsgRequestCustomerVipData dest, global::game_common.net_msg.MsgRequestCustomerVipData src)
		{
		}
		
		public static void Merge(global::game_common.net_msg.MsgRequestCustomerVipData dest, global::game_common.net_msg.MsgRequestCustomerVipData src)
		{
		}
	} 
    //消息的拷贝和合并类
	public class MsgResponseCustomerVipDataHelper 
	{
		/// <summary>
		/// Replaces dest.vip_data with new CustomerVipData copies of src's elements, in order.
		/// </summary>
		public static void Copy(global::game_common.net_msg.MsgResponseCustomerVipData dest, global::game_common.net_msg.MsgResponseCustomerVipData src)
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
		/// Same as Copy: the list is rebuilt rather than merged element by element.
		/// </summary>
		public static void Merge(global::game_common.net_msg.MsgResponseCustomerVipData dest, global::game_common.net_msg.MsgResponseCustomerVipData src)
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
