/*
 * Holds a team id, counts of three kinds of key and an operation code as a protobuf message, and
 * serializes it with hand-written Read and Write methods. Read walks the field headers in the
 * stream and stores fields 1 to 5 into the public ints. Every other field number goes into a Lua
 * table held in extend. Write emits only the ints that are not zero, so a zero value and a missing
 * field look the same on the wire.
 */
namespace game_common.net_msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgBroadcastSecretAreaTeamKey")]
	public class MsgBroadcastSecretAreaTeamKey : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// The constructor fixes MsgId on the base message. Read also passes MsgId to the Lua
		/// helpers with each unknown field.
		/// </summary>
		public MsgBroadcastSecretAreaTeamKey() { MsgId = (uint)0x151b76f3; }

        /// <summary>
        /// Holds the fields Read does not recognise. It stays null unless at least one unknown
        /// field number arrives, and Write never emits it.
        /// </summary>
        public XLua.LuaTable extend;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"team_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int team_id;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gold_key_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int gold_key_num;

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"silver_key_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int silver_key_num;

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"copper_key_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int copper_key_num;

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"op_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int op_type;

		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
            // Clearing extend drops unknown fields left from an earlier read of this object. The
            // five ints are not reset, so an absent field keeps the value the object already had.
            this.extend = null;
			int field = 0;
			// ReadFieldHeader returns 0 at the end of the message, which ends the loop.
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
					case 1:
                        this.team_id = reader.ReadInt32();
						break;
					case 2:
                        this.gold_key_num = reader.ReadInt32();
						break;
					case 3:
                        this.silver_key_num = reader.ReadInt32();
						break;
					case 4:
                        this.copper_key_num = reader.ReadInt32();
						break;
					case 5:
                        this.op_type = reader.ReadInt32();
						break;
					default:
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        // The Lua table is built on the first unknown field and reused for any
                        // later ones in the same message.
                        if (this.extend == null)
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, field);
						break;
				}
			}
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			// Each field is skipped when it is zero. For example, team_id 3 becomes the bytes 0x08
			// 0x03, gold_key_num 0 writes nothing, and a negative value such as -1 takes ten bytes
			// as a two's-complement varint.
			if (team_id != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(team_id, writer);
			}
			if (gold_key_num != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(gold_key_num, writer);
			}
			if (silver_key_num != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(silver_key_num, writer);
			}
			if (copper_key_num != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(copper_key_num, writer);
			}
			if (op_type != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(op_type, writer);
			}
		}
	}

}
