/*
 * Protobuf message carrying two repeated int lists, skill_tag_list and flag, with a hand-written
 * Read and Write. Read accepts each list either packed or as repeated single entries and appends
 * the values it finds. Any field number other than 1 or 2 is decoded into a lazily created Lua
 * table, so unknown fields are not lost. Write always emits both lists unpacked, one field header
 * per element.
 */
using UnityEngine;
using ProtoBuf;

namespace game_common.net_msg
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRespAiAutoCastSkillList")]
public class MsgRespAiAutoCastSkillList : global::ProtoBuf.Net.Msg
{

	/// <summary>
	/// Holds the fields that Read does not recognise as a Lua table. It is null when the last Read
	/// met no unknown field.
	/// </summary>
	public XLua.LuaTable extend;

	[global::ProtoBuf.ProtoMember(1, Name = @"skill_tag_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public System.Collections.Generic.List<int> skill_tag_list = new System.Collections.Generic.List<int>();

	[global::ProtoBuf.ProtoMember(2, Name = @"flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public System.Collections.Generic.List<int> flag = new System.Collections.Generic.List<int>();
	public MsgRespAiAutoCastSkillList()
	{
		// Each instance carries a fixed message id, which is also passed to LuaProtoUtility to
		// pick the Lua layout for unknown fields.
		this.MsgId = 3465358562;
	}

	public override void Read(global::ProtoBuf.ProtoReader reader)
	{
		// This reset discards any table from an earlier Read, so extend reflects only the current
		// stream.
		this.extend = null;
		int fieldId;
		// ReadFieldHeader returns 0 at the end of the message, which ends the loop.
		while((fieldId = reader.ReadFieldHeader()) > 0) {
			switch (fieldId)
			{

				case 1:
					// The String wire type means a packed block: one length-prefixed run of
					// varints, read until the sub item is exhausted. For example, [5,7] can arrive
					// as one block or as two separate field-1 entries.
					if (reader.WireType == global::ProtoBuf.WireType.String)
					{
						var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
						{
							this.skill_tag_list.Add(reader.ReadInt32());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					}
					else
					{
						// In the unpacked form, TryReadFieldHeader consumes any immediately
						// following entries with the same field number, so a run of them is read
						// inside this loop.
						var fieldNumber = reader.FieldNumber;
						do
						{
							this.skill_tag_list.Add(reader.ReadInt32());
						} while (reader.TryReadFieldHeader(fieldNumber));
					}
				break;

				case 2:
					if (reader.WireType == global::ProtoBuf.WireType.String)
					{
						var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
						{
							this.flag.Add(reader.ReadInt32());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					}
					else
					{
						var fieldNumber = reader.FieldNumber;
						do
						{
							this.flag.Add(reader.ReadInt32());
						} while (reader.TryReadFieldHeader(fieldNumber));
					}
				break;

				default: 
				// Unknown fields need the shared Lua environment, and the table is created only on
				// the first such field.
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
		// Write checks for null lists, while Read adds to them directly and so needs them to be
		// non-null.
		if (this.skill_tag_list != null)
		{
			foreach (var i in  this.skill_tag_list)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(i, writer);
			}
		}
		if (this.flag != null)
		{
			foreach (var i in  this.flag)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(i, writer);
			}
		}
	}
}
}
