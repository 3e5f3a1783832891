/*
 * Defines a request with no fields and a response carrying one signed state_id as field 1. The
 * request's Read and Write are empty, so it writes no bytes and sets only its MsgId. The
 * response's Read walks field headers, reads field 1 and passes other numbers to
 * LuaProtoUtility.ReadFieldItem, which stores them in the Lua table at extend. Its Write sends
 * state_id only when it is non-zero.
 */
namespace game_common.net_msg
{
    using System;
    using System.ComponentModel;
    using ProtoBuf;
    using ProtoBuf.Net;
    using XLua;

    [ProtoContract(Name="MsgRequestImproveState")]
    [Serializable]
    public class MsgRequestImproveState : Msg
    {
        /// <summary>
        /// No code in this class assigns it.
        /// </summary>
        public LuaTable extend = null;

        public MsgRequestImproveState()
        {
            this.MsgId = 4029004118u;
        }

        public override void Read(ProtoReader reader)
        {
        }

        public override void Write(ProtoWriter writer)
        {
        }
    }

    [ProtoContract(Name="MsgResponseImproveState")]
    [Serializable]
    public class MsgResponseImproveState : Msg
    {
        public LuaTable extend = null;
        [ProtoMember(1, IsRequired=false, Name="state_id", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int state_id;

        public MsgResponseImproveState()
        {
            this.MsgId = 22176013u;
        }

        public override void Read(ProtoReader reader)
        {
            // Reset so a reused instance does not keep unknown fields from an earlier decode.
            this.extend = null;
            while (true)
            {
                int num = reader.ReadFieldHeader();
                if (num <= 0)
                {
                    return;
                }
                // Numbers other than 1 go to Lua and continue past the assignment; field 1 drops
                // through to ReadInt32.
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
                this.state_id = reader.ReadInt32();
            }
        }

        public override void Write(ProtoWriter writer)
        {
            // A state_id of 12 is sent as 0x08 0x0C.
            if (this.state_id != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.state_id, writer);
            }
        }
    }
}
