/*
 * Holds a MsgResponseGuildRewardFinish with ring as field 1 and result as field 2, both varint
 * int32. Read walks field headers until the stream ends and sends any other field number to
 * LuaProtoUtility, which fills the lazily created extend table. Write emits each field only when
 * it is nonzero, matching its DefaultValue(0).
 */
namespace game_common.net_msg
{
    using System;
    using System.ComponentModel;
    using ProtoBuf;
    using ProtoBuf.Net;
    using XLua;

    [ProtoContract(Name="MsgResponseGuildRewardFinish"), Serializable]
    public class MsgResponseGuildRewardFinish : Msg
    {
        /// <summary>
        /// After Read, extend holds any fields beyond 1 and 2, or null if there were none. Write
        /// does not write it back out.
        /// </summary>
        public LuaTable extend;
        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="ring", DataFormat=DataFormat.TwosComplement)]
        public int ring;
        [ProtoMember(2, IsRequired=false, Name="result", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int result;

        public MsgResponseGuildRewardFinish()
        {
            // MsgId must be set before Read runs, because the unknown-field path passes it to
            // LuaProtoUtility together with the field number.
            base.MsgId = 2269728780u;
        }

        public override void Read(ProtoReader reader)
        {
            // Only extend is cleared at the start. ring and result change only when their header
            // is read, so absent fields keep the values the object already had.
            this.extend = null;
            int field = 0;
            // The loop runs while ReadFieldHeader returns a positive field number, and it returns
            // 0 at the end of the message.
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                LuaEnv luaEnv;
                int num = field;
                switch (num)
                {
                    case 1:
                        this.ring = reader.ReadInt32();
                        break;

                    case 2:
                        this.result = reader.ReadInt32();
                        break;

                    default:
                        luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, base.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, base.MsgId, field);
                        break;
                }
            }
        }

        public override void Write(ProtoWriter writer)
        {
            // ring 2 is written as tag 8 (field 1, wire type 0) and then varint 2. A ring of 0 is
            // left out entirely.
            if (this.ring != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.ring, writer);
            }
            if (this.result != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.result, writer);
            }
        }
    }
}
