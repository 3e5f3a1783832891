/*
 * Encodes and decodes a protobuf message with three numeric fields by hand through ProtoReader and
 * ProtoWriter. Read loops over field headers until none remain, stores fields 1 to 3 and hands
 * every other field number to LuaProtoUtility, which fills a Lua table built on first need. Write
 * emits only the fields that are nonzero, in ascending field number.
 */
namespace game_common.net_msg {
    using ProtoBuf;
    using ProtoBuf.Net;
    using System;
    using System.ComponentModel;

    [ProtoContract(Name="MsgRelogin"), Serializable]
    public class MsgRelogin : Msg {
        [DefaultValue(0L), ProtoMember(1, IsRequired=false, Name="playerid", DataFormat=DataFormat.TwosComplement)]
        public uint playerid;
        /// <summary>
        /// Collects fields whose numbers Read has no case for; it is null after a read that met
        /// none, and Write does not emit it.
        /// </summary>
        public XLua.LuaTable extend;
        [DefaultValue(0), ProtoMember(2, IsRequired=false, Name="relogincode", DataFormat=DataFormat.TwosComplement)]
        public int relogincode;
        [DefaultValue(0), ProtoMember(3, IsRequired=false, Name="state", DataFormat=DataFormat.TwosComplement)]
        public int state;

        public MsgRelogin() {
            // Read passes this id to LuaProtoUtility both when the extension table is created and
            // when each unknown field is read into it.
            this.MsgId = 0x4a24da3d;
        }

        public override void Read(ProtoReader reader) {
            // Only extend is reset; on a reused instance, typed fields absent from the new input
            // keep their old values.
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0) {
                switch (num) {
                    case 1:
                        this.playerid = reader.ReadUInt32();
                        continue;

                    case 2:
                        this.relogincode = reader.ReadInt32();
                        continue;

                    case 3:
                        this.state = reader.ReadInt32();
                        continue;
                }
                LuaManager manager = LuaManager.Instance;
                if (this.extend == null) {
                    this.extend = LuaProtoUtility.CreateLuaTable(manager.LuaEnv.L, manager.LuaEnv.translator, this.MsgId);
                }
                LuaProtoUtility.ReadFieldItem(manager.LuaEnv.L, reader, manager.LuaEnv.translator, this.extend, this.MsgId, num);
            }
        }

        public override void Write(ProtoWriter writer) {
            if (this.playerid != 0) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.playerid, writer);
            }
            if (this.relogincode != 0) {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.relogincode, writer);
            }
            if (this.state != 0) {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.state, writer);
            }
        }
    }
}
