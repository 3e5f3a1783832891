/*
 * Decodes and encodes a request with one unsigned integer, targetuid, as protobuf field 1. Read
 * takes headers until ReadFieldHeader gives zero or less, and field 1 is read with ReadUInt32.
 * Each other field number is passed to LuaProtoUtility.ReadFieldItem and stored in a Lua table in
 * extend, created when the first such field appears. Write sends targetuid only when it is
 * non-zero.
 */
namespace game_common.net_msg
{
    using System;
    using System.ComponentModel;
    using ProtoBuf;
    using ProtoBuf.Net;
    using XLua;

    [ProtoContract(Name="MsgRequestSelectAttactTargetUid")]
    [Serializable]
    public class MsgRequestSelectAttactTargetUid : Msg
    {
        public LuaTable extend = null;
        [DefaultValue(0u), ProtoMember(1, IsRequired=false, Name="targetuid", DataFormat=DataFormat.TwosComplement)]
        public uint targetuid;

        public MsgRequestSelectAttactTargetUid()
        {
            this.MsgId = 101234764u;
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
                this.targetuid = reader.ReadUInt32();
            }
        }

        public override void Write(ProtoWriter writer)
        {
            // Skipping zero matches DefaultValue(0u). A decoder then sees no field, and targetuid
            // stays 0 on a new instance.
            if (this.targetuid != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.targetuid, writer);
            }
        }
    }
}
