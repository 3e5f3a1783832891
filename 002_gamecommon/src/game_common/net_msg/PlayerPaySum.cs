/*
 * Protobuf message holding player_id, money_num and game_money_num as unsigned 32-bit values on
 * field numbers 1 to 3. Read decodes them with ReadUInt32 and collects any other field number into
 * the extend Lua table through LuaProtoUtility. Write emits each non-zero value as a varint in
 * field order.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = "PlayerPaySum")]
    public class PlayerPaySum : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Null until an unknown field is read; it is reset at the start of every Read and never
        /// written.
        /// </summary>
        public XLua.LuaTable extend = null;
        [ProtoMember(1, IsRequired = false, Name = "player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint player_id;
        [ProtoMember(2, IsRequired = false, Name = "money_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint money_num;
        [ProtoMember(3, IsRequired = false, Name = "game_money_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint game_money_num;

        public PlayerPaySum()
        {
            this.MsgId = 3210251720u;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int num = 0;
            // The loop ends when ReadFieldHeader returns 0; fields that do not arrive keep the
            // values this object already held.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                int num2 = num;
                switch (num2)
                {
                    case 1:
                        {
                            this.player_id = reader.ReadUInt32();
                            break;
                        }
                    case 2:
                        {
                            this.money_num = reader.ReadUInt32();
                            break;
                        }
                    case 3:
                        {
                            this.game_money_num = reader.ReadUInt32();
                            break;
                        }
                    default:
                        {
                            // For an unknown field, the Lua environment is taken from
                            // LuaManager.Instance, the table is built once for this MsgId, and
                            // ReadFieldItem is given the reader and the field number.
                            LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                            if (this.extend == null)
                            {
                                this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num);
                            break;
                        }
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Zero is skipped, so a player_id of 0 cannot be told apart from an absent one. For
            // example, player_id 7, money_num 0 and game_money_num 300 write fields 1 and 3 only.
            if (this.player_id != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                // Unsigned values have no sign extension, so even 4294967295 takes at most five
                // varint bytes.
                ProtoBuf.ProtoWriter.WriteUInt32(this.player_id, writer);
            }
            if (this.money_num != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(this.money_num, writer);
            }
            if (this.game_money_num != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(this.game_money_num, writer);
            }
        }

    }
}
