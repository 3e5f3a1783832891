/*
 * Defines the ArenaFightRecord message, which holds one arena fight outcome: result, enemy name,
 * fight mode and the ranks of both sides. Read fills the five known fields by number and routes
 * any other field into a Lua table in extend. Write emits only fields that differ from 0 or the
 * empty string.
 */
namespace game_common.net_msg
{
	using System;
	using System.ComponentModel;
	using ProtoBuf;
	using XLua;

	[System.Serializable, ProtoContract(Name = @"ArenaFightRecord")]
	public class ArenaFightRecord : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Lua table for unknown fields, created only when one is met and reset to null at the
		/// start of each Read.
		/// </summary>
		public XLua.LuaTable extend;


		[ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int result = default(int);

		[ProtoMember(2, IsRequired = false, Name = @"enemy_name", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string enemy_name = "";

		[ProtoMember(3, IsRequired = false, Name = @"fight_mode", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int fight_mode = default(int);

		[ProtoMember(4, IsRequired = false, Name = @"enemy_rank", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int enemy_rank = default(int);

		[ProtoMember(5, IsRequired = false, Name = @"self_rank", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int self_rank = default(int);

		public ArenaFightRecord()
		{

			this.MsgId = 2990481023;
		}

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
				switch (fieldNumber)
				{
					case 1:
						result = reader.ReadInt32();
						break;
					case 2:
						// Field 2 is the only string here and is read as length-delimited text;
						// the other four are varint int32 values.
						enemy_name = reader.ReadString();
						break;
					case 3:
						fight_mode = reader.ReadInt32();
						break;
					case 4:
						enemy_rank = reader.ReadInt32();
						break;
					case 5:
						self_rank = reader.ReadInt32();
						break;
					default:
						// Unknown field numbers go to LuaProtoUtility together with this message's
						// MsgId, so Lua can handle fields this class does not declare.
						var __luaEnv = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(__luaEnv.L, __luaEnv.translator, this.MsgId);
						}
						LuaProtoUtility.ReadFieldItem(__luaEnv.L, reader, __luaEnv.translator, extend, this.MsgId, fieldNumber);
						break;
				}

		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{

			if (result != default(int))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(result, writer);
			}
			// An empty enemy_name is skipped like a zero int, so an empty name and an absent one
			// decode to the same value.
			if (enemy_name != "")
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(enemy_name, writer);
			}
			if (fight_mode != default(int))
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(fight_mode, writer);
			}
			if (enemy_rank != default(int))
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(enemy_rank, writer);
			}
			if (self_rank != default(int))
			{
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteInt32(self_rank, writer);
			}
		}
	}

}
