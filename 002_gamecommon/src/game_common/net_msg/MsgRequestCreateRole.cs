/*
 * Builds and parses a role-creation request: name, model, sex, career, a verify code and three
 * float colour components. Read dispatches on each field number, and any number outside 1 to 8
 * goes to the Lua extension table. Write emits each field only when it differs from its default,
 * so a field left at its default is absent from the stream and reads back as its initializer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
	/// <summary>
	/// Creates a role; h, s and v are the chosen colour.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgRequestCreateRole")]
	public class MsgRequestCreateRole : Msg
	{
		/// <summary>
		/// Holds fields this class has no case for. It is reset to null at the start of each Read
		/// and created on the first unknown field, so it stays null when every field is known.
		/// Write never emits it.
		/// </summary>
		public XLua.LuaTable extend;

		public MsgRequestCreateRole()
		{
			// The constructor stamps the message id that tags this message type, and every
			// instance gets the same value.
			MsgId = 2907060275u;
		}

		[ProtoMember(1, IsRequired = false, Name = @"player_name", DataFormat = DataFormat.Default), DefaultValue("")]
		public string player_name = "";

		[ProtoMember(2, IsRequired = false, Name = @"model_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int model_id = default(int);

		[ProtoMember(3, IsRequired = false, Name = @"sex", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int sex = default(int);

		[ProtoMember(4, IsRequired = false, Name = @"career", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int career = default(int);

		[ProtoMember(5, IsRequired = false, Name = @"verifycode", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int verifycode = default(int);

		[ProtoMember(6, IsRequired = false, Name = @"h", DataFormat = DataFormat.FixedSize), DefaultValue(default(float))]
		public float h = default(float);

		[ProtoMember(7, IsRequired = false, Name = @"s", DataFormat = DataFormat.FixedSize), DefaultValue(default(float))]
		public float s = default(float);

		[ProtoMember(8, IsRequired = false, Name = @"v", DataFormat = DataFormat.FixedSize), DefaultValue(default(float))]
		public float v = default(float);

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			int field;
			// ReadFieldHeader returns zero once the message is exhausted, which ends the loop.
			// Fields may arrive in any order, and a field seen twice overwrites the earlier value.
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
				case 1:
					player_name = reader.ReadString();
					break;
				case 2:
					model_id = reader.ReadInt32();
					break;
				case 3:
					sex = reader.ReadInt32();
					break;
				case 4:
					career = reader.ReadInt32();
					break;
				case 5:
					verifycode = reader.ReadInt32();
					break;
				case 6:
					// h, s and v are fixed 4-byte floats on the wire, matching the Fixed32 headers
					// Write uses.
					h = reader.ReadSingle();
					break;
				case 7:
					s = reader.ReadSingle();
					break;
				case 8:
					v = reader.ReadSingle();
					break;
				default:
					{
						XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						if (this.extend == null)
							this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, MsgId, field);
						break;
					}
				}
			}
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			// Both null and an empty name are skipped, so a receiver cannot tell them apart; each
			// reads back as the empty initializer.
			if (this.player_name != null && this.player_name != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(player_name, writer);
			}
			if (this.model_id != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(model_id, writer);
			}
			if (this.sex != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(sex, writer);
			}
			if (this.career != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(career, writer);
			}
			if (this.verifycode != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(verifycode, writer);
			}
			// The comparison with 0f also treats -0f as zero, so a negative-zero component is not
			// sent and reads back as 0. NaN compares unequal to zero and is sent.
			if (this.h != default(float))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Fixed32, writer);
				ProtoBuf.ProtoWriter.WriteSingle(h, writer);
			}
			if (this.s != default(float))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Fixed32, writer);
				ProtoBuf.ProtoWriter.WriteSingle(s, writer);
			}
			if (this.v != default(float))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Fixed32, writer);
				ProtoBuf.ProtoWriter.WriteSingle(v, writer);
			}
		}
	}
}
