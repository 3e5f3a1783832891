/*
 * Decodes and encodes a message with one unsigned integer, playerid, as protobuf field 1. Read
 * stops when ReadFieldHeader returns zero or less and reads field 1 with ReadUInt32. Any other
 * field goes to LuaProtoUtility.ReadFieldItem, which keeps it in the Lua table at extend; that
 * table is created on the first such field. Write emits playerid alone.
 */
namespace game_common.net_msg
{
    using System;
    using System.ComponentModel;
    using ProtoBuf;
    using ProtoBuf.Net;
    using XLua;

    [ProtoContract(Name="MsgNoticePassDay")]
    [Serializable]
    public class MsgNoticePassDay : Msg
    {
        public LuaTable extend = null;
        [ProtoMember(1, IsRequired=false, Name="playerid", DataFormat=DataFormat.TwosComplement), DefaultValue(0u)]
        public uint playerid;

        public MsgNoticePassDay()
        {
            this.MsgId = 2440832354u;
        }

        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            while (true)
            {
                int num = reader.ReadFieldHeader();
                if (num <= 0)
                {
                    return;
                }
                if (num != 1)
                {
                    LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                    if (this.extend == null)
                    {
                        this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                    }
                    LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, num);
                    continue;
                }
                // Read as unsigned, so values above int.MaxValue arrive intact.
                this.playerid = reader.ReadUInt32();
            }
        }

        public override void Write(ProtoWriter writer)
        {
            // Zero is omitted. A playerid of 300 is sent as header 0x08, then varint bytes 0xAC
            // 0x02.
            if (this.playerid != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.playerid, writer);
            }
        }
    }
}
