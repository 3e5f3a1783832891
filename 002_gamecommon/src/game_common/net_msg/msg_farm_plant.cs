/*
 * Maps a set of protobuf messages to C# objects and back, using hand-written Read and Write
 * overrides on ProtoBuf.Net.Msg subclasses, and provides static Copy and Merge helpers for these
 * and related message types. Read loops over field headers, stores known tags in int fields and
 * sends any other tag into a Lua table that is created lazily from the LuaManager singleton's
 * environment. Write emits only nonzero int fields as varints, and never writes the Lua table.
 * Copy overwrites every field of the destination, while Merge copies only scalar fields whose
 * source value is non-default and replaces list contents outright.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using XLua;
namespace game_common.net_msg
{
	/// <summary>
	/// Response with four int fields at tags 1 to 4; other tags received for it end up in extend
	/// rather than being dropped.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgComposeFoodResponse")]
    public class MsgComposeFoodResponse : ProtoBuf.Net.Msg
    {
		public MsgComposeFoodResponse ()
		{
			// The constructor assigns MsgId so every instance carries its identifier before any
			// parse, and Read passes that MsgId to LuaProtoUtility when it builds the extension
			// table.
			MsgId = 0x2B1C5B1F;
		}
		
		//这个代表Lua中的表
		public XLua.LuaTable extend;//This field is not serialized

        /// <summary>
        /// TwosComplement means a plain varint for the int, and DefaultValue 0 matches Write, which
        /// leaves a zero field off the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
        public int result;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int)0)]
        public int type;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int)0)]
        public int times;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"food_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int)0)]
        public int food_id;
		//添加扩展数据，使得Msg永远可以与Lua表交互，当数据类型不在定义中出现的时候可以用_Extend_**表示
		//这样扩展数据可以方便的在lua中访问
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			// Clearing extend first means a reused instance does not keep unknown fields from an
			// earlier parse; if no unknown tag arrives it stays null. The int fields are not
			// reset, so on a reused instance a field that is absent from the stream keeps its
			// previous value.
			extend = null;//Reset
			int fieldheader;
			// ReadFieldHeader returns 0 at the end of the message, which ends the loop; each pass
			// handles exactly one field.
			while ((fieldheader = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldheader)
				{
		
				// If a tag appears twice, the later value overwrites the earlier one.
				case 1: result = reader.ReadInt32();break;
				case 2: type = reader.ReadInt32();break;
				case 3: times = reader.ReadInt32();break;
				case 4: food_id = reader.ReadInt32();break;
				// Any tag other than 1 to 4 falls through to here and becomes an entry in the Lua
				// table.
				default:
					
					var luaEnv = LuaManager.Instance.LuaEnv;
					// The table is created only for the first unknown field; later unknown fields
					// are added to the same table. For example, tags 5 and 7 in one message give
					// one table that holds both entries.
					if(null == extend)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L,luaEnv.translator,MsgId);
					}
					// The loop does not skip the field value itself, so this call has to consume
					// the payload of the field before the next header is read; it gets the field
					// header number and MsgId to decide how to store it.
					LuaProtoUtility.ReadFieldItem(luaEnv.L,reader,luaEnv.translator,extend,MsgId,fieldheader);
					break;
				}
			}
		}
		/// <summary>
		/// Only fields 1 to 4 are written, in tag order, so anything read into extend is not sent
		/// again if this instance is written back out.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		
			// Zero is treated as unset and skipped. result = 3 writes header byte 0x08 (field 1
			// shifted left by 3, wire type 0) followed by 0x03, and a negative result is written
			// as a ten-byte varint.
			if (result != 0)
			{
				// The field number and the Variant wire type written here must match the ReadInt32
				// for the same tag in Read.
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(result, writer);
			}
			if (type != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(type, writer);
			}
			if (times != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(times, writer);
			}
			if (food_id != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(food_id, writer);
			}
		}
		//添加扩展数据结束
    }

    /// <summary>
    /// Request with no fields: Read ignores its whole payload and never creates extend, and Write
    /// emits nothing.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRandomExchangeFoodResquest")]
    public class MsgRandomExchangeFoodResquest : ProtoBuf.Net.Msg
    {
		public MsgRandomExchangeFoodResquest ()
		{
			// This identifier is what separates this empty request from the other empty requests,
			// since none of them has a body.
			MsgId = 0x70CDF3EE;
		}
		
		//这个代表Lua中的表
		public XLua.LuaTable extend;//This field is not serialized
		//添加扩展数据，使得Msg永远可以与Lua表交互，当数据类型不在定义中出现的时候可以用_Extend_**表示
		//这样扩展数据可以方便的在lua中访问
		public override void Read(ProtoBuf.ProtoReader reader)
		{
		}
		/// <summary>
		/// An empty body serializes this message to zero bytes.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		}
		//添加扩展数据结束
    }

    /// <summary>
    /// Response with result at tag 1 and food_id at tag 2, read and written the same way as the
    /// response above.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRandomExchangeFoodResponse")]
    public class MsgRandomExchangeFoodResponse : ProtoBuf.Net.Msg
    {
		public MsgRandomExchangeFoodResponse ()
		{
			MsgId = 0x14ECA2B6;
		}
		
		//这个代表Lua中的表
		public XLua.LuaTable extend;//This field is not serialized

        /// <summary>
        /// result and food_id are both optional varints whose default is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
        public int result;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"food_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int)0)]
        public int food_id;
		//添加扩展数据，使得Msg永远可以与Lua表交互，当数据类型不在定义中出现的时候可以用_Extend_**表示
		//这样扩展数据可以方便的在lua中访问
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			// Reset so that unknown fields from an earlier parse do not carry over.
			extend = null;//Reset
			int fieldheader;
			// Tags 1 and 2 are known here; every other tag goes to the Lua table.
			while ((fieldheader = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldheader)
				{
		
				case 1: result = reader.ReadInt32();break;
				case 2: food_id = reader.ReadInt32();break;
				default:
					
					var luaEnv = LuaManager.Instance.LuaEnv;
					if(null == extend)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L,luaEnv.translator,MsgId);
					}
					// The field header and MsgId go with the call so the extension entry is tied
					// to this message type and tag.
					LuaProtoUtility.ReadFieldItem(luaEnv.L,reader,luaEnv.translator,extend,MsgId,fieldheader);
					break;
				}
			}
		}
		/// <summary>
		/// Writes tag 1 before tag 2, and leaves out each field that is zero.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		
			if (result != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(result, writer);
			}
			if (food_id != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(food_id, writer);
			}
		}
		//添加扩展数据结束
    }

    /// <summary>
    /// Request whose only field is food_id at tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgExchangeFoodResquest")]
    public class MsgExchangeFoodResquest : ProtoBuf.Net.Msg
    {
		public MsgExchangeFoodResquest ()
		{
			MsgId = 0x3B74EB16;
		}
		
		//这个代表Lua中的表
		public XLua.LuaTable extend;//This field is not serialized

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"food_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int)0)]
        public int food_id;
		//添加扩展数据，使得Msg永远可以与Lua表交互，当数据类型不在定义中出现的时候可以用_Extend_**表示
		//这样扩展数据可以方便的在lua中访问
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			// extend is set again only if a tag other than 1 shows up.
			extend = null;//Reset
			int fieldheader;
			while ((fieldheader = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldheader)
				{
		
				// A message that contains no tag 1 leaves food_id at its current value.
				case 1: food_id = reader.ReadInt32();break;
				default:
					
					var luaEnv = LuaManager.Instance.LuaEnv;
					if(null == extend)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L,luaEnv.translator,MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L,reader,luaEnv.translator,extend,MsgId,fieldheader);
					break;
				}
			}
		}
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		
			// With food_id 0 nothing is written, so the message goes out empty and a fresh
			// receiver reads 0.
			if (food_id != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(food_id, writer);
			}
		}
		//添加扩展数据结束
    }

    /// <summary>
    /// Response with result at tag 1 and food_id at tag 2, with the same Read and Write pattern as
    /// above.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgExchangeFoodResponse")]
    public class MsgExchangeFoodResponse : ProtoBuf.Net.Msg
    {
		public MsgExchangeFoodResponse ()
		{
			MsgId = 0x5F55BA4E;
		}
		
		//这个代表Lua中的表
		public XLua.LuaTable extend;//This field is not serialized

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
        public int result;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"food_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int)0)]
        public int food_id;
		//添加扩展数据，使得Msg永远可以与Lua表交互，当数据类型不在定义中出现的时候可以用_Extend_**表示
		//这样扩展数据可以方便的在lua中访问
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			// Reset so that unknown fields from an earlier parse do not carry over.
			extend = null;//Reset
			int fieldheader;
			while ((fieldheader = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldheader)
				{
		
				case 1: result = reader.ReadInt32();break;
				case 2: food_id = reader.ReadInt32();break;
				default:
					
					var luaEnv = LuaManager.Instance.LuaEnv;
					if(null == extend)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L,luaEnv.translator,MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L,reader,luaEnv.translator,extend,MsgId,fieldheader);
					break;
				}
			}
		}
		/// <summary>
		/// Both fields are skipped when zero, so a response with result 0 and food_id 0 is zero
		/// bytes long.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		
			if (result != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(result, writer);
			}
			if (food_id != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(food_id, writer);
			}
		}
		//添加扩展数据结束
    }

    /// <summary>
    /// Request with no fields; both Read and Write leave the stream untouched.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgCheckYardPlantResquest")]
    public class MsgCheckYardPlantResquest : ProtoBuf.Net.Msg
    {
		public MsgCheckYardPlantResquest ()
		{
			// This identifier is what separates this empty request from the other empty requests.
			MsgId = 0xB770CD53;
		}
		
		//这个代表Lua中的表
		public XLua.LuaTable extend;//This field is not serialized
		//添加扩展数据，使得Msg永远可以与Lua表交互，当数据类型不在定义中出现的时候可以用_Extend_**表示
		//这样扩展数据可以方便的在lua中访问
		public override void Read(ProtoBuf.ProtoReader reader)
		{
		}
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		}
		//添加扩展数据结束
    }

    /// <summary>
    /// Response with a single int, times, at tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgCheckYardPlantResponse")]
    public class MsgCheckYardPlantResponse : ProtoBuf.Net.Msg
    {
		public MsgCheckYardPlantResponse ()
		{
			MsgId = 0xD3519C0B;
		}
		
		//这个代表Lua中的表
		public XLua.LuaTable extend;//This field is not serialized

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int)0)]
        public int times;
		//添加扩展数据，使得Msg永远可以与Lua表交互，当数据类型不在定义中出现的时候可以用_Extend_**表示
		//这样扩展数据可以方便的在lua中访问
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			// Reset so that unknown fields from an earlier parse do not carry over.
			extend = null;//Reset
			int fieldheader;
			while ((fieldheader = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldheader)
				{
		
				// The only known tag; every other tag goes to the Lua table.
				case 1: times = reader.ReadInt32();break;
				default:
					
					var luaEnv = LuaManager.Instance.LuaEnv;
					if(null == extend)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L,luaEnv.translator,MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L,reader,luaEnv.translator,extend,MsgId,fieldheader);
					break;
				}
			}
		}
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		
			// times = 0 sends nothing, which the receiving side cannot tell apart from a message
			// that lacks the field.
			if (times != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(times, writer);
			}
		}
		//添加扩展数据结束
    }

    /// <summary>
    /// Request with no fields, handled the same way as the other empty requests.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgCheckYardPlantHelpListResquest")]
    public class MsgCheckYardPlantHelpListResquest : ProtoBuf.Net.Msg
    {
		public MsgCheckYardPlantHelpListResquest ()
		{
			MsgId = 0x34A0A1;
		}
		
		//这个代表Lua中的表
		public XLua.LuaTable extend;//This field is not serialized
		//添加扩展数据，使得Msg永远可以与Lua表交互，当数据类型不在定义中出现的时候可以用_Extend_**表示
		//这样扩展数据可以方便的在lua中访问
		public override void Read(ProtoBuf.ProtoReader reader)
		{
		}
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		}
		//添加扩展数据结束
    }

    /// <summary>
    /// Response carrying two scalar ints: result at tag 1 and playerid_list at tag 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgCheckYardPlantHelpListResponse")]
    public class MsgCheckYardPlantHelpListResponse : ProtoBuf.Net.Msg
    {
		public MsgCheckYardPlantHelpListResponse ()
		{
			MsgId = 0x6415F1F9;
		}
		
		//这个代表Lua中的表
		public XLua.LuaTable extend;//This field is not serialized

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
        public int result;
        /// <summary>
        /// playerid_list is declared as a single int, not a list, so it is read and written as one
        /// varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"playerid_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int)0)]
        public int playerid_list;
		//添加扩展数据，使得Msg永远可以与Lua表交互，当数据类型不在定义中出现的时候可以用_Extend_**表示
		//这样扩展数据可以方便的在lua中访问
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			// Reset so that unknown fields from an earlier parse do not carry over.
			extend = null;//Reset
			int fieldheader;
			while ((fieldheader = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldheader)
				{
		
				case 1: result = reader.ReadInt32();break;
				// A second tag 2 in the stream replaces the value read earlier.
				case 2: playerid_list = reader.ReadInt32();break;
				default:
					
					var luaEnv = LuaManager.Instance.LuaEnv;
					if(null == extend)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L,luaEnv.translator,MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L,reader,luaEnv.translator,extend,MsgId,fieldheader);
					break;
				}
			}
		}
		/// <summary>
		/// Writes tag 1 and then tag 2, each only when nonzero.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		
			if (result != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(result, writer);
			}
			if (playerid_list != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(playerid_list, writer);
			}
		}
		//添加扩展数据结束
    }

    /// <summary>
    /// Request with no fields; its identifier alone carries the meaning.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgCheckYardPlantIsReapResquest")]
    public class MsgCheckYardPlantIsReapResquest : ProtoBuf.Net.Msg
    {
		public MsgCheckYardPlantIsReapResquest ()
		{
			MsgId = 0x154442BA;
		}
		
		//这个代表Lua中的表
		public XLua.LuaTable extend;//This field is not serialized
		//添加扩展数据，使得Msg永远可以与Lua表交互，当数据类型不在定义中出现的时候可以用_Extend_**表示
		//这样扩展数据可以方便的在lua中访问
		public override void Read(ProtoBuf.ProtoReader reader)
		{
		}
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		}
		//添加扩展数据结束
    }

    /// <summary>
    /// Response with only result at tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgCheckYardPlantIsReapResponse")]
    public class MsgCheckYardPlantIsReapResponse : ProtoBuf.Net.Msg
    {
		public MsgCheckYardPlantIsReapResponse ()
		{
			MsgId = 0x716513E2;
		}
		
		//这个代表Lua中的表
		public XLua.LuaTable extend;//This field is not serialized

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
        public int result;
		//添加扩展数据，使得Msg永远可以与Lua表交互，当数据类型不在定义中出现的时候可以用_Extend_**表示
		//这样扩展数据可以方便的在lua中访问
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			// Reset so that unknown fields from an earlier parse do not carry over.
			extend = null;//Reset
			int fieldheader;
			while ((fieldheader = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldheader)
				{
		
				case 1: result = reader.ReadInt32();break;
				default:
					
					var luaEnv = LuaManager.Instance.LuaEnv;
					if(null == extend)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L,luaEnv.translator,MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L,reader,luaEnv.translator,extend,MsgId,fieldheader);
					break;
				}
			}
		}
		/// <summary>
		/// result = 0 produces an empty message.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		
			if (result != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(result, writer);
			}
		}
		//添加扩展数据结束
    }

    /// <summary>
    /// Each helper class below pairs Copy, which assigns every field, with Merge, which assigns
    /// only fields whose source value is non-default. For example, with dest.yard_id = 5 and
    /// src.yard_id = 0, Merge keeps 5 and Copy sets 0.
    /// </summary>
    public class MsgJoinYardResquestHelper
    {
		public static void Copy(MsgJoinYardResquest dest, MsgJoinYardResquest src)
		{
			dest.yard_id = src.yard_id;
		}

		public static void Merge(MsgJoinYardResquest dest, MsgJoinYardResquest src)
		{
			// default(uint) is 0, so a source yard_id of 0 leaves dest unchanged.
			if (src.yard_id != default(uint)) dest.yard_id = src.yard_id;
		}
    }

    /// <summary>
    /// Copies opt_type and yard_id; Merge skips any of them that is 0.
    /// </summary>
    public class MsgCheckJoinYardResquestHelper
    {
		public static void Copy(MsgCheckJoinYardResquest dest, MsgCheckJoinYardResquest src)
		{
			dest.opt_type = src.opt_type;
			dest.yard_id = src.yard_id;
		}

		public static void Merge(MsgCheckJoinYardResquest dest, MsgCheckJoinYardResquest src)
		{
			if (src.opt_type != default(int)) dest.opt_type = src.opt_type;
			if (src.yard_id != default(int)) dest.yard_id = src.yard_id;
		}
    }

    /// <summary>
    /// Besides the two ints, this helper also handles the string yard_name.
    /// </summary>
    public class MsgJoinYardResponseHelper
    {
		public static void Copy(MsgJoinYardResponse dest, MsgJoinYardResponse src)
		{
			dest.opt_type = src.opt_type;
			dest.yard_id = src.yard_id;
			dest.yard_name = src.yard_name;
		}

		public static void Merge(MsgJoinYardResponse dest, MsgJoinYardResponse src)
		{
			if (src.opt_type != default(int)) dest.opt_type = src.opt_type;
			if (src.yard_id != default(int)) dest.yard_id = src.yard_id;
			// Only the empty string counts as unset here. A null yard_name is not equal to "", so
			// Merge assigns it over dest's value.
			if (src.yard_name != "") dest.yard_name = src.yard_name;
		}
    }

    /// <summary>
    /// The message has no fields, so both methods do nothing.
    /// </summary>
    public class MsgOpenYardResquestHelper
    {
		public static void Copy(MsgOpenYardResquest dest, MsgOpenYardResquest src)
		{
		}

		public static void Merge(MsgOpenYardResquest dest, MsgOpenYardResquest src)
		{
		}
    }

    /// <summary>
    /// A single result field; Merge keeps dest.result when src.result is 0.
    /// </summary>
    public class MsgOpenYardResponseHelper
    {
		public static void Copy(MsgOpenYardResponse dest, MsgOpenYardResponse src)
		{
			dest.result = src.result;
		}

		public static void Merge(MsgOpenYardResponse dest, MsgOpenYardResponse src)
		{
			if (src.result != default(int)) dest.result = src.result;
		}
    }

    /// <summary>
    /// The message has no fields, so both methods do nothing.
    /// </summary>
    public class MsgExtendYardResquestHelper
    {
		public static void Copy(MsgExtendYardResquest dest, MsgExtendYardResquest src)
		{
		}

		public static void Merge(MsgExtendYardResquest dest, MsgExtendYardResquest src)
		{
		}
    }

    public class MsgExtendYardResponseHelper
    {
		public static void Copy(MsgExtendYardResponse dest, MsgExtendYardResponse src)
		{
			dest.result = src.result;
		}

		public static void Merge(MsgExtendYardResponse dest, MsgExtendYardResponse src)
		{
			if (src.result != default(int)) dest.result = src.result;
		}
    }

    /// <summary>
    /// uid and yard_id are uint and material_id is int, and each is compared with the default of
    /// its own type.
    /// </summary>
    public class MsgYardPlantResquestHelper
    {
		public static void Copy(MsgYardPlantResquest dest, MsgYardPlantResquest src)
		{
			dest.uid = src.uid;
			dest.yard_id = src.yard_id;
			dest.material_id = src.material_id;
		}

		public static void Merge(MsgYardPlantResquest dest, MsgYardPlantResquest src)
		{
			if (src.uid != default(uint)) dest.uid = src.uid;
			if (src.yard_id != default(uint)) dest.yard_id = src.yard_id;
			if (src.material_id != default(int)) dest.material_id = src.material_id;
		}
    }

    /// <summary>
    /// With result and times, Merge overwrites only the nonzero ones. For example, src{result 0,
    /// times 4} over dest{result 2, times 1} gives dest{2, 4}.
    /// </summary>
    public class MsgYardPlantResponseHelper
    {
		public static void Copy(MsgYardPlantResponse dest, MsgYardPlantResponse src)
		{
			dest.result = src.result;
			dest.times = src.times;
		}

		public static void Merge(MsgYardPlantResponse dest, MsgYardPlantResponse src)
		{
			if (src.result != default(int)) dest.result = src.result;
			if (src.times != default(int)) dest.times = src.times;
		}
    }

    /// <summary>
    /// Copies uid and yard_id; Merge skips a source value of 0.
    /// </summary>
    public class MsgYardReapResquestHelper
    {
		public static void Copy(MsgYardReapResquest dest, MsgYardReapResquest src)
		{
			dest.uid = src.uid;
			dest.yard_id = src.yard_id;
		}

		public static void Merge(MsgYardReapResquest dest, MsgYardReapResquest src)
		{
			if (src.uid != default(uint)) dest.uid = src.uid;
			if (src.yard_id != default(uint)) dest.yard_id = src.yard_id;
		}
    }

    public class MsgYardReapResponseHelper
    {
		public static void Copy(MsgYardReapResponse dest, MsgYardReapResponse src)
		{
			dest.result = src.result;
		}

		public static void Merge(MsgYardReapResponse dest, MsgYardReapResponse src)
		{
			if (src.result != default(int)) dest.result = src.result;
		}
    }

    /// <summary>
    /// A single uint yard_id; Merge ignores a source value of 0.
    /// </summary>
    public class MsgYardAllReapResquestHelper
    {
		public static void Copy(MsgYardAllReapResquest dest, MsgYardAllReapResquest src)
		{
			dest.yard_id = src.yard_id;
		}

		public static void Merge(MsgYardAllReapResquest dest, MsgYardAllReapResquest src)
		{
			if (src.yard_id != default(uint)) dest.yard_id = src.yard_id;
		}
    }

    public class MsgYardAllReapResponseHelper
    {
		public static void Copy(MsgYardAllReapResponse dest, MsgYardAllReapResponse src)
		{
			dest.result = src.result;
		}

		public static void Merge(MsgYardAllReapResponse dest, MsgYardAllReapResponse src)
		{
			if (src.result != default(int)) dest.result = src.result;
		}
    }

    /// <summary>
    /// Same shape as the reap request helper: uid and yard_id, both uint.
    /// </summary>
    public class MsgRemoveYardPlantResquestHelper
    {
		public static void Copy(MsgRemoveYardPlantResquest dest, MsgRemoveYardPlantResquest src)
		{
			dest.uid = src.uid;
			dest.yard_id = src.yard_id;
		}

		public static void Merge(MsgRemoveYardPlantResquest dest, MsgRemoveYardPlantResquest src)
		{
			if (src.uid != default(uint)) dest.uid = src.uid;
			if (src.yard_id != default(uint)) dest.yard_id = src.yard_id;
		}
    }

    public class MsgRemoveYardPlantResponseHelper
    {
		public static void Copy(MsgRemoveYardPlantResponse dest, MsgRemoveYardPlantResponse src)
		{
			dest.result = src.result;
		}

		public static void Merge(MsgRemoveYardPlantResponse dest, MsgRemoveYardPlantResponse src)
		{
			if (src.result != default(int)) dest.result = src.result;
		}
    }

    /// <summary>
    /// The message has no fields, so both methods do nothing.
    /// </summary>
    public class MsgCheckYardExpResquestHelper
    {
		public static void Copy(MsgCheckYardExpResquest dest, MsgCheckYardExpResquest src)
		{
		}

		public static void Merge(MsgCheckYardExpResquest dest, MsgCheckYardExpResquest src)
		{
		}
    }

    /// <summary>
    /// Copies yard_exp and yard_level; Merge keeps dest's value wherever src holds 0.
    /// </summary>
    public class MsgCheckYardExpResponseHelper
    {
		public static void Copy(MsgCheckYardExpResponse dest, MsgCheckYardExpResponse src)
		{
			dest.yard_exp = src.yard_exp;
			dest.yard_level = src.yard_level;
		}

		public static void Merge(MsgCheckYardExpResponse dest, MsgCheckYardExpResponse src)
		{
			if (src.yard_exp != default(int)) dest.yard_exp = src.yard_exp;
			if (src.yard_level != default(int)) dest.yard_level = src.yard_level;
		}
    }

    public class MsgCheckFoodFormuleResquestHelper
    {
		public static void Copy(MsgCheckFoodFormuleResquest dest, MsgCheckFoodFormuleResquest src)
		{
		}

		public static void Merge(MsgCheckFoodFormuleResquest dest, MsgCheckFoodFormuleResquest src)
		{
		}
    }

    /// <summary>
    /// Handles scalar fields plus the list material_list.
    /// </summary>
    public class MsgCheckFoodFormuleResponseHelper
    {
		public static void Copy(MsgCheckFoodFormuleResponse dest, MsgCheckFoodFormuleResponse src)
		{
			dest.result = src.result;
			dest.food_id = src.food_id;
			// Clearing first makes dest's list equal to src's, in the same order. Elements are
			// added as they are, with no copy per element, unlike the info lists further down,
			// which copy each MaterialItem.
			dest.material_list.Clear();
			var __i__ = src.material_list.GetEnumerator();
			while (__i__.MoveNext())
			{
				dest.material_list.Add(__i__.Current);
			}
			dest.times = src.times;
		}

		public static void Merge(MsgCheckFoodFormuleResponse dest, MsgCheckFoodFormuleResponse src)
		{
			if (src.result != default(int)) dest.result = src.result;
			if (src.food_id != default(int)) dest.food_id = src.food_id;
			// For the list, Merge does the same as Copy: it replaces dest's contents with src's,
			// so an empty source list leaves dest's list empty.
			dest.material_list.Clear();
			var __i__ = src.material_list.GetEnumerator();
			while (__i__.MoveNext())
			{
				dest.material_list.Add(__i__.Current);
			}
			if (src.times != default(int)) dest.times = src.times;
		}
    }

    /// <summary>
    /// Used by the info-list helpers below to copy each MaterialItem field by field.
    /// </summary>
    public class MaterialItemHelper
    {
		public static void Copy(MaterialItem dest, MaterialItem src)
		{
			dest.bag_index = src.bag_index;
			dest.num = src.num;
		}

		/// <summary>
		/// A num of 0 in the source leaves dest.num unchanged.
		/// </summary>
		public static void Merge(MaterialItem dest, MaterialItem src)
		{
			if (src.bag_index != default(int)) dest.bag_index = src.bag_index;
			if (src.num != default(int)) dest.num = src.num;
		}
    }

    public class MsgUseFoodFormuleResquestHelper
    {
		public static void Copy(MsgUseFoodFormuleResquest dest, MsgUseFoodFormuleResquest src)
		{
			dest.info.Clear();
			var __i__ = src.info.GetEnumerator();
			while (__i__.MoveNext())
			{
				// Each item is copied into a new MaterialItem, so dest and src do not share item
				// objects, and later edits to one list's items do not show in the other.
				var __v__ = new MaterialItem();
				MaterialItemHelper.Copy(__v__, __i__.Current);
				dest.info.Add(__v__);
			}
		}

		/// <summary>
		/// Merge has no scalar fields to check here, so it does the same thing as Copy: it clears
		/// and rebuilds info.
		/// </summary>
		public static void Merge(MsgUseFoodFormuleResquest dest, MsgUseFoodFormuleResquest src)
		{
			dest.info.Clear();
			var __i__ = src.info.GetEnumerator();
			while (__i__.MoveNext())
			{
				var __v__ = new MaterialItem();
				MaterialItemHelper.Copy(__v__, __i__.Current);
				dest.info.Add(__v__);
			}
		}
    }

    /// <summary>
    /// Same list copy as the helper above, for a message type whose only field is the info list.
    /// </summary>
    public class MsgComposeFoodResquestHelper
    {
		public static void Copy(MsgComposeFoodResquest dest, MsgComposeFoodResquest src)
		{
			dest.info.Clear();
			var __i__ = src.info.GetEnumerator();
			while (__i__.MoveNext())
			{
				var __v__ = new MaterialItem();
				MaterialItemHelper.Copy(__v__, __i__.Current);
				dest.info.Add(__v__);
			}
		}

		public static void Merge(MsgComposeFoodResquest dest, MsgComposeFoodResquest src)
		{
			// As with Copy, every item in dest.info is discarded and rebuilt from src.
			dest.info.Clear();
			var __i__ = src.info.GetEnumerator();
			while (__i__.MoveNext())
			{
				var __v__ = new MaterialItem();
				MaterialItemHelper.Copy(__v__, __i__.Current);
				dest.info.Add(__v__);
			}
		}
    }

    /// <summary>
    /// Field-by-field helpers for MsgComposeFoodResponse, which is defined at the top of the file.
    /// </summary>
    public class MsgComposeFoodResponseHelper
    {
		public static void Copy(MsgComposeFoodResponse dest, MsgComposeFoodResponse src)
		{
			dest.result = src.result;
			dest.type = src.type;
			dest.times = src.times;
			dest.food_id = src.food_id;
		}

		/// <summary>
		/// Each of the four fields is checked separately. For example, src{result 0, type 5} over
		/// dest{result 1, type 2} gives dest{result 1, type 5}.
		/// </summary>
		public static void Merge(MsgComposeFoodResponse dest, MsgComposeFoodResponse src)
		{
			if (src.result != default(int)) dest.result = src.result;
			if (src.type != default(int)) dest.type = src.type;
			if (src.times != default(int)) dest.times = src.times;
			if (src.food_id != default(int)) dest.food_id = src.food_id;
		}
    }

    /// <summary>
    /// Matches MsgRandomExchangeFoodResquest, which has no fields, so both methods do nothing.
    /// </summary>
    public class MsgRandomExchangeFoodResquestHelper
    {
		public static void Copy(MsgRandomExchangeFoodResquest dest, MsgRandomExchangeFoodResquest src)
		{
		}

		public static void Merge(MsgRandomExchangeFoodResquest dest, MsgRandomExchangeFoodResquest src)
		{
		}
    }

    /// <summary>
    /// result and food_id; Merge keeps dest's value for any field that is 0 in src.
    /// </summary>
    public class MsgRandomExchangeFoodResponseHelper
    {
		public static void Copy(MsgRandomExchangeFoodResponse dest, MsgRandomExchangeFoodResponse src)
		{
			dest.result = src.result;
			dest.food_id = src.food_id;
		}

		public static void Merge(MsgRandomExchangeFoodResponse dest, MsgRandomExchangeFoodResponse src)
		{
			if (src.result != default(int)) dest.result = src.result;
			if (src.food_id != default(int)) dest.food_id = src.food_id;
		}
    }

    /// <summary>
    /// A single food_id; Merge skips it when it is 0.
    /// </summary>
    public class MsgExchangeFoodResquestHelper
    {
		public static void Copy(MsgExchangeFoodResquest dest, MsgExchangeFoodResquest src)
		{
			dest.food_id = src.food_id;
		}

		public static void Merge(MsgExchangeFoodResquest dest, MsgExchangeFoodResquest src)
		{
			if (src.food_id != default(int)) dest.food_id = src.food_id;
		}
    }

    /// <summary>
    /// Same two fields and same rules as the random-exchange response helper.
    /// </summary>
    public class MsgExchangeFoodResponseHelper
    {
		public static void Copy(MsgExchangeFoodResponse dest, MsgExchangeFoodResponse src)
		{
			dest.result = src.result;
			dest.food_id = src.food_id;
		}

		public static void Merge(MsgExchangeFoodResponse dest, MsgExchangeFoodResponse src)
		{
			if (src.result != default(int)) dest.result = src.result;
			if (src.food_id != default(int)) dest.food_id = src.food_id;
		}
    }

    /// <summary>
    /// The request has no fields, so both methods do nothing.
    /// </summary>
    public class MsgCheckYardPlantResquestHelper
    {
		public static void Copy(MsgCheckYardPlantResquest dest, MsgCheckYardPlantResquest src)
		{
		}

		public static void Merge(MsgCheckYardPlantResquest dest, MsgCheckYardPlantResquest src)
		{
		}
    }

    /// <summary>
    /// A single times field; Merge leaves dest.times as it is when src.times is 0.
    /// </summary>
    public class MsgCheckYardPlantResponseHelper
    {
		public static void Copy(MsgCheckYardPlantResponse dest, MsgCheckYardPlantResponse src)
		{
			dest.times = src.times;
		}

		public static void Merge(MsgCheckYardPlantResponse dest, MsgCheckYardPlantResponse src)
		{
			if (src.times != default(int)) dest.times = src.times;
		}
    }

    /// <summary>
    /// The request has no fields, so both methods do nothing.
    /// </summary>
    public class MsgCheckYardPlantHelpListResquestHelper
    {
		public static void Copy(MsgCheckYardPlantHelpListResquest dest, MsgCheckYardPlantHelpListResquest src)
		{
		}

		public static void Merge(MsgCheckYardPlantHelpListResquest dest, MsgCheckYardPlantHelpListResquest src)
		{
		}
    }

    /// <summary>
    /// playerid_list is a scalar int here, so it is assigned directly instead of copied element by
    /// element.
    /// </summary>
    public class MsgCheckYardPlantHelpListResponseHelper
    {
		public static void Copy(MsgCheckYardPlantHelpListResponse dest, MsgCheckYardPlantHelpListResponse src)
		{
			dest.result = src.result;
			dest.playerid_list = src.playerid_list;
		}

		public static void Merge(MsgCheckYardPlantHelpListResponse dest, MsgCheckYardPlantHelpListResponse src)
		{
			if (src.result != default(int)) dest.result = src.result;
			if (src.playerid_list != default(int)) dest.playerid_list = src.playerid_list;
		}
    }

    /// <summary>
    /// The request has no fields, so Copy and Merge do nothing.
    /// </summary>
    public class MsgCheckYardPlantIsReapResquestHelper
    {
		public static void Copy(MsgCheckYardPlantIsReapResquest dest, MsgCheckYardPlantIsReapResquest src)
		{
		}

		public static void Merge(MsgCheckYardPlantIsReapResquest dest, MsgCheckYardPlantIsReapResquest src)
		{
		}
    }
    
}
