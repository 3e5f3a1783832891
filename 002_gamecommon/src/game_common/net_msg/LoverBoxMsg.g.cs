using XLua;
using game_common.net_msg;
using ProtoBuf;
using ProtoBuf.Net;
using System.ComponentModel;
namespace game_common.net_msg {
    public class LoverBoxMsg_register {
        public static void Register() {
            MsgFactory.RegCreator<MsgRequestMarryInfo>(1155078198u);
            MsgFactory.RegCreator<MsgResponseMarryInfo>(2393812710u);
            MsgFactory.RegCreator<MsgRequestLoverBox>(1071326112u);
            MsgFactory.RegCreator<MsgResponseLoverBox>(4071586129u);
            MsgFactory.RegCreator<MsgRequestLoverReward>(2253909310u);
            MsgFactory.RegCreator<MsgRequestBuyLoverBox>(2711741251u);
            MsgFactory.RegCreator<MsgResponseBuyLoverBox>(43776658u);
            MsgFactory.RegCreator<MsgRequestNoticeLoverBox>(2396314158u);
            MsgFactory.RegCreator<MsgResponseNoticeLoverBox>(1603532064u);
        }
    }
    [ProtoContractAttribute(Name = "MsgRequestMarryInfo")]
    [System.Serializable]
    public class MsgRequestMarryInfo : ProtoBuf.Net.Msg {
        public XLua.LuaTable extend;
        public MsgRequestMarryInfo() {
            this.MsgId = 1155078198u;
        }

        public override void Read(ProtoBuf.ProtoReader reader) {
        }

        public override void Write(ProtoBuf.ProtoWriter writer) {
        }
    }

    [ProtoContractAttribute(Name = "MsgResponseMarryInfo")]
    [System.Serializable]
    public class MsgResponseMarryInfo : ProtoBuf.Net.Msg {
        public XLua.LuaTable extend;
        [ProtoMemberAttribute(1, IsRequired = false, Name = "marry_time", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint marry_time = default(uint);
        [ProtoMemberAttribute(2, IsRequired = false, Name = "view_data", DataFormat = DataFormat.Default)]
        [DefaultValue((string)null)]
        public PlayerViewDataRecord view_data = null;
        [ProtoMemberAttribute(3, IsRequired = false, Name = "my_box", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint my_box = default(uint);
        [ProtoMemberAttribute(4, IsRequired = false, Name = "lover_box", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint lover_box = default(uint);
        public MsgResponseMarryInfo() {
            this.MsgId = 2393812710u;
        }

        public override void Read(ProtoBuf.ProtoReader reader) {
            extend = null;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) {
                switch (field) {
                    case 1:
                        this.marry_time = reader.ReadUInt32();
                        break;
                    case 2:
                        SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
                        if (this.view_data == null) {
                            this.view_data = new PlayerViewDataRecord();
                        }
                        this.view_data.Read(reader);
                        ProtoReader.EndSubItem(subItemToken, reader);
                        break;
                    case 3:
                        this.my_box = reader.ReadUInt32();
                        break;
                    case 4:
                        this.lover_box = reader.ReadUInt32();
                        break;
                    default:
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (extend == null) {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, this.MsgId, field);
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer) {
            if (this.marry_time != 0) {
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.marry_time, writer);
            }
            if (this.view_data != null) {
                ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                SubItemToken subItemToken = ProtoWriter.StartSubItem(this.view_data, writer);
                this.view_data.Write(writer);
                ProtoWriter.EndSubItem(subItemToken, writer);
            }
            if (this.my_box != 0) {
                ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.my_box, writer);
            }
            if (this.lover_box != 0) {
                ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.lover_box, writer);
            }
        }
    }

    [ProtoContractAttribute(Name = "MsgRequestLoverBox")]
    [System.Serializable]
    public class MsgRequestLoverBox : ProtoBuf.Net.Msg {
        public XLua.LuaTable extend;
        public MsgRequestLoverBox() {
            this.MsgId = 1071326112u;
        }

        public override void Read(ProtoBuf.ProtoReader reader) {
        }

        public override void Write(ProtoBuf.ProtoWriter writer) {
        }
    }

}
