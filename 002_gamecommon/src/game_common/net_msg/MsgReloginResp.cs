/*
 * Carries a signed int and an unsigned id as a two-field protobuf message with hand-written
 * encoding. Read assigns fields 1 and 2 and forwards any other field number, with the reader, to
 * LuaProtoUtility, collecting such fields in an extend table created when the first one appears.
 * Write omits whichever field is zero.
 */
namespace game_common.net_msg {
    using ProtoBuf;
    using ProtoBuf.Net;
    using System;
    using System.ComponentModel;

    [ProtoContract(Name="MsgReloginResp"), Serializable]
    public class MsgReloginResp : Msg {
        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="result", DataFormat=DataFormat.TwosComplement)]
        public int result;
        public XLua.LuaTable extend;
        [ProtoMember(2, IsRequired=false, Name="logined_server_fore_id", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint logined_server_fore_id;

        public MsgReloginResp() {
            this.MsgId = 0xbff59345;
        }

        public override void Read(ProtoReader reader) {
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0) {
                switch (num) {
                    case 1:
                        this.result = reader.ReadInt32();
                        continue;

                    case 2:
                        this.logined_server_fore_id = reader.ReadUInt32();
                        continue;
                }
                LuaManager manager = LuaManager.Instance;
                if (this.extend == null) {
                    this.extend = LuaProtoUtility.CreateLuaTable(manager.LuaEnv.L, manager.LuaEnv.translator, this.MsgId);
                }
                // The loop reads the next header right after this call, so ReadFieldItem has to
                // consume the field's value.
                LuaProtoUtility.ReadFieldItem(manager.LuaEnv.L, reader, manager.LuaEnv.translator, this.extend, this.MsgId, num);
            }
        }

        public override void Write(ProtoWriter writer) {
            // A negative result is written as the sign-extended 64-bit varint, so -1 takes ten
            // bytes; zero is omitted and read back as the default.
            if (this.result != 0) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.result, writer);
            }
            if (this.logined_server_fore_id != 0) {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.logined_server_fore_id, writer);
            }
        }
    }
}
