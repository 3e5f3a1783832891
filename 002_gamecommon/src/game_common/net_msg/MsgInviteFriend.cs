/*
 * Three message classes are encoded and decoded by hand with protobuf-net's ProtoReader and
 * ProtoWriter, and each maps fixed field numbers to public int or string members. Read walks the
 * field headers in the stream and stores each known field in its member. It passes any other field
 * number, together with the instance's MsgId, to LuaProtoUtility, which fills the lazily created
 * extend table. Write emits only members that differ from their default, so a zero int or an empty
 * string never reaches the wire.
 */
namespace game_common.net_msg
{
	using System;
	using ProtoBuf;
	using ProtoBuf.Net;
	using scg=global::System.Collections.Generic;
	using System.ComponentModel;
	using DefaultValueAttribute = System.ComponentModel.DefaultValueAttribute;

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestInviteFriend")]
	public class MsgRequestInviteFriend : Msg
	{
		/// <summary>
		/// MsgId is set once here, and Read passes it to LuaProtoUtility with every field number
		/// this class does not map.
		/// </summary>
		public MsgRequestInviteFriend() { this.MsgId = 576865389u; }

		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int player_id;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"game_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int game_type;

		/// <summary>
		/// Holds the fields whose numbers no case below handles. It stays null unless Read meets
		/// such a field.
		/// </summary>
		public XLua.LuaTable extend = null;

		public override void Read(ProtoReader reader)
		{
			// Only extend is reset, so extra fields from an earlier Read on the same instance do
			// not carry over. The mapped members are not reset, and a field absent from the stream
			// keeps its previous value.
			extend = null;
            int field_num;
            // ReadFieldHeader returns 0 at the end of the message, which ends the loop. Every case
            // moves on to the next header: continue jumps there directly, and break in default
            // leaves the switch first.
            while ((field_num = reader.ReadFieldHeader()) > 0)
                switch (field_num)
                {
			// The wire may hold any valid int32. A field that is repeated in the stream overwrites
			// the earlier value, so the last occurrence wins.
			case 1:
				player_id = reader.ReadInt32();
				continue;
			case 2:
				game_type = reader.ReadInt32();
				continue;
                    // Only this path touches Lua, so LuaManager.Instance.LuaEnv must be ready
                    // before a message carrying an unknown field number is read.
                    default:
                        {
                            var env = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                // The table is created on the first unknown field only, so a
                                // message made entirely of known fields allocates no Lua table.
                                extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                            }
                            // The reader sits at the value of field_num, and ReadFieldItem must
                            // consume that value, or the next ReadFieldHeader would start
                            // mid-value.
                            LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, field_num);
                            break;
                        }
                }
		}
		
		public override void Write(ProtoWriter writer)
		{
		
			// Zero is treated as absent and is not written, and the receiver then keeps its own
			// default of 0. For example, player_id 7 is written as a header for field 1 with wire
			// type Variant followed by the varint 7. A negative id is still written, and the int32
			// varint encoding of protobuf makes it ten bytes long.
			if(player_id != default(int))
			{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(player_id, writer);
			}
			if(game_type != default(int))
			{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(game_type, writer);
			}
		}
	}

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgNoticeInviteFriend")]
    public class MsgNoticeInviteFriend : Msg
    {
        public MsgNoticeInviteFriend() { this.MsgId = 3828131264u; }

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"src_player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int src_player_id;

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"game_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int game_type;

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"src_player_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string src_player_name = "";

        public XLua.LuaTable extend = null;

        public override void Read(ProtoReader reader)
        {
            extend = null;
            int field_num;
            while ((field_num = reader.ReadFieldHeader()) > 0)
                switch (field_num)
                {
                    case 1:
                        src_player_id = reader.ReadInt32();
                        continue;
                    case 2:
                        game_type = reader.ReadInt32();
                        continue;
                    case 3:
                        // A length-delimited string replaces any name held from before.
                        src_player_name = reader.ReadString();
                        continue;
                    default:
                        {
                            var env = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, field_num);
                            break;
                        }
                }
        }

        public override void Write(ProtoWriter writer)
        {

            if (src_player_id != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(src_player_id, writer);
            }
            if (game_type != default(int))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(game_type, writer);
            }
            // An empty name is skipped, so the receiver sees the empty string it already defaults
            // to.
            if (src_player_name != "")
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(src_player_name, writer);
            }
        }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestConfirmInvite")]
    public class MsgRequestConfirmInvite : Msg
    {
        /// <summary>
        /// Two int fields, both omitted on write when they are zero.
        /// </summary>
        public MsgRequestConfirmInvite() { this.MsgId = 2949150232u; }

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"confirm_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int confirm_type;

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"inviter_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int inviter_id;

        public XLua.LuaTable extend = null;

        public override void Read(ProtoReader reader)
        {
            // Same reset rule as the other classes: only extend is cleared.
            extend = null;
            int field_num;
            while ((field_num = reader.ReadFieldHeader()) > 0)
                switch (field_num)
                {
                    case 1:
                        confirm_type = reader.ReadInt32();
                        continue;
                    case 2:
                        inviter_id = reader.ReadInt32();
                        continue;
                    default:
                        {
                            var env = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, field_num);
                            break;
                        }
                }
        }

        public override void Write(ProtoWriter writer)
        {

            // When both members are 0, Write emits nothing and the body is empty.
            if (confirm_type != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(confirm_type, writer);
            }
            if (inviter_id != default(int))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(inviter_id, writer);
            }
        }
    }
}
