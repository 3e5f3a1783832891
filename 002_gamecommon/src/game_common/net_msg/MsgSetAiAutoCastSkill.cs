/*
 * Protobuf message with two optional int fields, skill_tag and flag, and a hand-written Read and
 * Write. Write omits any field equal to 0, and Read assigns only the fields present on the wire.
 * Unrecognised field numbers are decoded into a lazily created Lua table held in extend.
 */
using UnityEngine;
using ProtoBuf;
using System.ComponentModel;

namespace game_common.net_msg
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgSetAiAutoCastSkill")]
public class MsgSetAiAutoCastSkill : global::ProtoBuf.Net.Msg
{

	/// <summary>
	/// Holds unknown fields as a Lua table. It is reset to null by every Read.
	/// </summary>
	public XLua.LuaTable extend;

	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"skill_tag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(int))]
	public int skill_tag = 0;

	[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(int))]
	public int flag = 0;
	/// <summary>
	/// Each instance is stamped with its fixed message id, which LuaProtoUtility also receives when
	/// decoding unknown fields.
	/// </summary>
	public MsgSetAiAutoCastSkill()
	{
		this.MsgId = 1712474280;
	}

	public override void Read(global::ProtoBuf.ProtoReader reader)
	{
		this.extend = null;
		int fieldId;
		while((fieldId = reader.ReadFieldHeader()) > 0) {
			switch (fieldId)
			{

				case 1:
					// A field absent from the stream is not assigned, so the member keeps its
					// current value; a fresh instance starts at 0.
					this.skill_tag = reader.ReadInt32();
				break;

				case 2:
					this.flag = reader.ReadInt32();
				break;

				default: 
				// The Lua environment is used only when an unknown field appears, and the table is
				// created on the first such field.
				var luaEnv = LuaManager.Instance.LuaEnv;
				if (this.extend == null)
				{
					this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
				}
				LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, fieldId);
				break;
			}
		}
	}

	public override void Write(global::ProtoBuf.ProtoWriter writer) {
		// With skill_tag 5 and flag 0, only field 1 is written, so the reader sees flag as absent
		// and leaves it at 0.
		if (this.skill_tag != default(int))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(this.skill_tag, writer);
		}
		if (this.flag != default(int))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(this.flag, writer);
		}
	}
}
}
