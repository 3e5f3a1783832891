/*
 * Registers the two meridian-activation messages with MsgFactory and hand-codes their protobuf
 * encoding. Each constructor sets MsgId to the same number it is registered under. The request
 * declares no wire fields. The response carries meridian_id and result, and any unrecognised field
 * number is stored in a Lua table.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
	public class MeridianMsg_register
	{
		public static void Register()
		{
			MsgFactory.RegCreator<MsgActivateNextMeridianRequest>(1356510282);
			MsgFactory.RegCreator<MsgActivateNextMeridianResponse>(3366543515);
		}
	}

	[ProtoContract(Name = "MsgActivateNextMeridianRequest")]
	[System.Serializable]
	public class MsgActivateNextMeridianRequest : Msg
	{
		public LuaTable extend;

		public MsgActivateNextMeridianRequest()
		{
			MsgId = 1356510282;
		}

		public override void Write(ProtoWriter writer)
		{
		}

		public override void Read(ProtoReader reader)
		{
		}
	}


	[ProtoContract(Name = "MsgActivateNextMeridianResponse")]
	[System.Serializable]
	public class MsgActivateNextMeridianResponse : Msg
	{
		public LuaTable extend;

		public MsgActivateNextMeridianResponse()
		{
			// This value must match the id passed to RegCreator in Register, so the two numbers
			// have to change together.
			MsgId = 3366543515;
		}

		[ProtoMember(1, IsRequired = false, Name="meridian_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint meridian_id;

		[ProtoMember(2, IsRequired = false, Name="result", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint result;



		public override void Write(ProtoWriter writer)
		{
			// Zero values are not written. For example, result 0 produces no bytes, and a reader
			// then keeps its default.
			if (meridian_id != default(uint)) 
    		{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(meridian_id, writer);
    		}

			if (result != default(uint)) 
    		{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(result, writer);
    		}
		}

		public override void Read(ProtoReader reader)
		{
			// Clearing extend first stops unknown fields from an earlier Read on this instance
			// from lingering.
			extend = null;
			var num = 0;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				LuaEnv curEnv = default(LuaEnv);
				var field = num;
				switch (field)
				{
					case 1:
						meridian_id = reader.ReadUInt32();
						break;
					case 2:
						result = reader.ReadUInt32();
						break;
					default:
          				curEnv = LuaManager.Instance.LuaEnv;
          				// The Lua table is built only when the first unknown field arrives, so a
          				// message with none leaves extend null.
          				if (extend == null) 
          					extend = LuaProtoUtility.CreateLuaTable(curEnv.L, curEnv.translator, MsgId);
	                    LuaProtoUtility.ReadFieldItem(curEnv.L, reader, curEnv.translator, extend, MsgId, num);
						break;
				}
			}
		}
	}
}
