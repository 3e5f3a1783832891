/*
 * Declares the tree-watering and Christmas award messages, pairs each type with an id through
 * MsgFactory.RegCreator, and adds Copy and Merge helpers for all four. The id passed to RegCreator
 * for each type equals the MsgId its constructor sets. Read and Write follow the usual scheme:
 * non-zero fields are written, known field numbers are read into typed fields, and any other
 * number goes into the lazily created extend table. Copy assigns every field, while Merge takes
 * only the non-zero values from src.
 */
namespace game_common.net_msg{
using System;
using System.ComponentModel;
using ProtoBuf;
using game_common;
using XLua;

public partial class ChristmasMsg_register {
    /// <summary>
    /// 注册新协议
    /// </summary>
    public static void Register() {
        // Each id here matches the MsgId assigned in the corresponding constructor below, so the
        // two must be changed together.
        MsgFactory.RegCreator<MsgWaterTreeRequest>(157577131);
        MsgFactory.RegCreator<MsgWaterTreeResponse>(536677550);
        MsgFactory.RegCreator<MsgChristmasAwardRequest>(3074013077);
        MsgFactory.RegCreator<MsgChristmasAwardResponse>(3726789853);
    }
}

	[global::System.Serializable, ProtoContract(Name="MsgWaterTreeRequest")]
	public partial class MsgWaterTreeRequest : global::ProtoBuf.Net.Msg
	{
		/// <summary>
		/// This request carries no fields: Read and Write are empty, and extend is never assigned.
		/// </summary>
		public XLua.LuaTable extend;
		public MsgWaterTreeRequest()
		{
			this.MsgId = 157577131;
		}
		
		public override void Read(ProtoBuf.ProtoReader reader)
		{
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		}
	}
	[global::System.Serializable, ProtoContract(Name="MsgWaterTreeResponse")]
	public partial class MsgWaterTreeResponse : global::ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		
		/// <summary>
		/// Field 1, varint; Write omits it when it is 0.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="result", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int result = (int)0;		
		/// <summary>
		/// Field 2, varint; a zero growth is not written and reads back as whatever the instance
		/// already held.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="growth", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int growth = (int)0;
		
		public MsgWaterTreeResponse()
		{
			this.MsgId = 536677550;
		}
		
		/// <summary>
		/// extend is reset first; field 1 fills result, field 2 fills growth, and any other number
		/// goes to the Lua table.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			switch (fieldNumber) {
				
					case 1:
					this.result = reader.ReadInt32();
					break;
				case 2:
					this.growth = reader.ReadInt32();
					break;
				default:
					var luaEnv = LuaManager.Instance.LuaEnv;
					if (extend == null)
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
					break;
			}
			
				
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
				if(this.result != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
		}
				if(this.growth != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(this.growth, writer);
		}
		}
	}
	[global::System.Serializable, ProtoContract(Name="MsgChristmasAwardRequest")]
	public partial class MsgChristmasAwardRequest : global::ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		
		/// <summary>
		/// index uses field number 2 here, while MsgChristmasAwardResponse puts index at 1, so a
		/// field 1 arriving for this request goes into extend.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="index", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int index = (int)0;
		
		public MsgChristmasAwardRequest()
		{
			this.MsgId = 3074013077;
		}
		
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			switch (fieldNumber) {
				
					// Only field 2 is handled by a case; every other number takes the default
					// branch.
					case 2:
					this.index = reader.ReadInt32();
					break;
				default:
					var luaEnv = LuaManager.Instance.LuaEnv;
					if (extend == null)
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
					break;
			}
			
				
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
				// index is written under field number 2, matching the ProtoMember attribute and
				// the case in Read.
				if(this.index != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(this.index, writer);
		}
		}
	}
	[global::System.Serializable, ProtoContract(Name="MsgChristmasAwardResponse")]
	public partial class MsgChristmasAwardResponse : global::ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		
		/// <summary>
		/// Field 1 here, unlike the request's index, which uses field 2.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="index", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int index = (int)0;		
		[ProtoMember(2, IsRequired = false, Name="result", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int result = (int)0;
		
		public MsgChristmasAwardResponse()
		{
			this.MsgId = 3726789853;
		}
		
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			switch (fieldNumber) {
				
					// Field 1 maps to index and field 2 to result, the reverse of
					// MsgWaterTreeResponse, where field 1 is result.
					case 1:
					this.index = reader.ReadInt32();
					break;
				case 2:
					this.result = reader.ReadInt32();
					break;
				default:
					var luaEnv = LuaManager.Instance.LuaEnv;
					if (extend == null)
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
					break;
			}
			
				
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
				if(this.index != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(this.index, writer);
		}
				if(this.result != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
		}
		}
	}

public partial class MsgWaterTreeRequestHelper
{
	/// <summary>
	/// Both helpers are empty because the message has no fields to copy or merge.
	/// </summary>
	public static void Copy(MsgWaterTreeRequest dest, MsgWaterTreeRequest src){
	}
	public static void Merge(MsgWaterTreeRequest dest, MsgWaterTreeRequest src){
	}
}
public partial class MsgWaterTreeResponseHelper
{
	public static void Copy(MsgWaterTreeResponse dest, MsgWaterTreeResponse src){
		dest.result = (int)src.result;
		dest.growth = (int)src.growth;
	}
	/// <summary>
	/// Zero means unset: with dest.growth 4, a src.growth of 0 keeps 4 and a src.growth of 9 gives
	/// 9.
	/// </summary>
	public static void Merge(MsgWaterTreeResponse dest, MsgWaterTreeResponse src){
	if((int)src.result != 0)
		dest.result = (int)src.result;
		if((int)src.growth != 0)
		dest.growth = (int)src.growth;
	}
}
public partial class MsgChristmasAwardRequestHelper
{
	public static void Copy(MsgChristmasAwardRequest dest, MsgChristmasAwardRequest src){
		dest.index = (int)src.index;
	}
	/// <summary>
	/// index is taken from src only when it is non-zero.
	/// </summary>
	public static void Merge(MsgChristmasAwardRequest dest, MsgChristmasAwardRequest src){
	if((int)src.index != 0)
		dest.index = (int)src.index;
	}
}
public partial class MsgChristmasAwardResponseHelper
{
	public static void Copy(MsgChristmasAwardResponse dest, MsgChristmasAwardResponse src){
		dest.index = (int)src.index;
		dest.result = (int)src.result;
	}
	/// <summary>
	/// index and result are merged independently, each only when src's value is non-zero.
	/// </summary>
	public static void Merge(MsgChristmasAwardResponse dest, MsgChristmasAwardResponse src){
	if((int)src.index != 0)
		dest.index = (int)src.index;
		if((int)src.result != 0)
		dest.result = (int)src.result;
	}
}
}
