/*
 * Defines three protobuf messages that each carry one integer title_id field, plus static helpers
 * that copy or merge them. Each constructor stores the message's fixed MsgId. Read decodes field 1
 * itself and passes any other field number to LuaProtoUtility, which fills a Lua table. Write
 * emits field 1 only when it is non-zero.
 */
using System;
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
	/// <summary>
	/// Request carrying the title_id to use; the two classes below repeat this exact layout and
	/// decoding pattern.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgRequestUseTitle")]
	public class MsgRequestUseTitle : global::ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Receives fields whose numbers this class doesn't declare, decoded into a Lua table;
		/// stays null when every field read was field 1.
		/// </summary>
		public LuaTable extend = null;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="title_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int title_id = (int)0;

		public MsgRequestUseTitle()
		{
			// Fixed id for this type; the three classes in this file each assign a different value
			// here.
			this.MsgId = 176646335;
		}
		
		public override void Read(ProtoReader reader)
		{
			// Cleared first so unknown fields from an earlier decode on the same instance don't
			// remain in the result.
			extend = null;
			while(reader.ReadFieldHeader() > 0)
			{
			
				int field = reader.FieldNumber;
				switch(field)
				{
					// Field 1 is read as a plain varint int32, matching the TwosComplement format
					// declared on title_id.
					case 1:						this.title_id = reader.ReadInt32();
						break;
					default:
						// The Lua environment is fetched only on this path, so a message holding
						// nothing but field 1 never touches it.
						var L = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							// Created lazily on the first unknown field and reused for every later
							// one in the same Read.
							extend = LuaProtoUtility.CreateLuaTable(L.L, L.translator, MsgId);	
						}
						LuaProtoUtility.ReadFieldItem(L.L, reader, L.translator, extend, MsgId, field);
						break;
				}
			}
		}
		
		public override void Write(ProtoWriter writer)
		{
			// Zero equals the declared default, so it is left out: title_id 0 writes no bytes at
			// all. The contents of extend are never written back out.
			if (this.title_id != (int)0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.title_id, writer);
			}
		}
	}
	
	
	/// <summary>
	/// Same shape and handling as MsgRequestUseTitle, differing only in MsgId.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgRequestCancelTitle")]
	public class MsgRequestCancelTitle : global::ProtoBuf.Net.Msg
	{
		public LuaTable extend = null;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="title_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int title_id = (int)0;

		public MsgRequestCancelTitle()
		{
			this.MsgId = 3543456624;
		}
		
		public override void Read(ProtoReader reader)
		{
			extend = null;
			while(reader.ReadFieldHeader() > 0)
			{
			
				int field = reader.FieldNumber;
				switch(field)
				{
					case 1:						this.title_id = reader.ReadInt32();
						break;
					default:
						var L = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(L.L, L.translator, MsgId);	
						}
						LuaProtoUtility.ReadFieldItem(L.L, reader, L.translator, extend, MsgId, field);
						break;
				}
			}
		}
		
		public override void Write(ProtoWriter writer)
		{
			if (this.title_id != (int)0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.title_id, writer);
			}
		}
	}
	
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgResponseGiveTitleNotice")]
	public class MsgResponseGiveTitleNotice : global::ProtoBuf.Net.Msg
	{
		public LuaTable extend = null;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="title_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int title_id = (int)0;

		public MsgResponseGiveTitleNotice()
		{
			this.MsgId = 3838871180;
		}
		
		public override void Read(ProtoReader reader)
		{
			extend = null;
			while(reader.ReadFieldHeader() > 0)
			{
			
				int field = reader.FieldNumber;
				switch(field)
				{
					case 1:						this.title_id = reader.ReadInt32();
						break;
					default:
						var L = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(L.L, L.translator, MsgId);	
						}
						LuaProtoUtility.ReadFieldItem(L.L, reader, L.translator, extend, MsgId, field);
						break;
				}
			}
		}
		
		public override void Write(ProtoWriter writer)
		{
			if (this.title_id != (int)0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.title_id, writer);
			}
		}
	}
	

	public class MsgRequestUseTitleHelper
	{
		/// <summary>
		/// Assigns title_id unconditionally, zero included; extend and MsgId on dest are left as
		/// they are.
		/// </summary>
		public static void Copy(MsgRequestUseTitle dest, MsgRequestUseTitle src)
		{
			dest.title_id = src.title_id;
		}
		/// <summary>
		/// Treats 0 as unset: with dest 5, a src of 0 leaves 5 while a src of 7 gives 7, so Merge
		/// can never reset the field to 0.
		/// </summary>
		public static void Merge(MsgRequestUseTitle dest, MsgRequestUseTitle src)
		{
			if (src.title_id != (int)0)
			{
				dest.title_id = src.title_id;
			}
		}
	}
	
	
	public class MsgRequestCancelTitleHelper
	{
		public static void Copy(MsgRequestCancelTitle dest, MsgRequestCancelTitle src)
		{
			dest.title_id = src.title_id;
		}
		public static void Merge(MsgRequestCancelTitle dest, MsgRequestCancelTitle src)
		{
			if (src.title_id != (int)0)
			{
				dest.title_id = src.title_id;
			}
		}
	}
	
	
	public class MsgResponseGiveTitleNoticeHelper
	{
		public static void Copy(MsgResponseGiveTitleNotice dest, MsgResponseGiveTitleNotice src)
		{
			dest.title_id = src.title_id;
		}
		public static void Merge(MsgResponseGiveTitleNotice dest, MsgResponseGiveTitleNotice src)
		{
			if (src.title_id != (int)0)
			{
				dest.title_id = src.title_id;
			}
		}
	}
}
