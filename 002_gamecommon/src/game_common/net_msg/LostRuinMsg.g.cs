using XLua;
using game_common.net_msg;
using ProtoBuf;
using ProtoBuf.Net;
using System.Collections.Generic;
using System.ComponentModel;
namespace game_common.net_msg {
    public class LostRuinMsg_register {
        public static void Register() {
            MsgFactory.RegCreator<LostRuinData>(590689408u);
            MsgFactory.RegCreator<MsgRequestLostRuin>(286147293u);
            MsgFactory.RegCreator<MsgResponseLostRuin>(3698989100u);
            MsgFactory.RegCreator<MsgRequestEnterLostRuin>(3351786029u);
            MsgFactory.RegCreator<LostRuinReward>(1048710057u);
            MsgFactory.RegCreator<MsgResponseLostRuinReward>(3918717639u);
            MsgFactory.RegCreator<MsgRequestLostRuinReward>(953535945u);
        }
    }
    [ProtoContractAttribute(Name = "LostRuinData")]
    [System.Serializable]
    public class LostRuinData : ProtoBuf.Net.Msg {
        public XLua.LuaTable extend;
        [ProtoMemberAttribute(1, IsRequired = false, Name = "id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id = default(int);
        [ProtoMemberAttribute(2, IsRequired = false, Name = "star", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int star = default(int);
        [ProtoMemberAttribute(3, IsRequired = false, Name = "num", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int num = default(int);
        public LostRuinData() {
            this.MsgId = 590689408u;
        }

        public override void Read(ProtoBuf.ProtoReader reader) {
            extend = null;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) {
                switch (field) {
                    case 1:
                        this.id = reader.ReadInt32();
                        break;
                    case 2:
                        this.star = reader.ReadInt32();
                        break;
                    case 3:
                        this.num = reader.ReadInt32();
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
            if (this.id != 0) {
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.id, writer);
            }
            if (this.star != 0) {
                ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.star, writer);
            }
            if (this.num != 0) {
                ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.num, writer);
            }
        }
    }

    [ProtoContractAttribute(Name = "MsgRequestLostRuin")]
    [System.Serializable]
    public class MsgRequestLostRuin : ProtoBuf.Net.Msg {
        public XLua.LuaTable extend;
        public MsgRequestLostRuin() {
            this.MsgId = 286147293u;
        }

        public override void Read(ProtoBuf.ProtoReader reader) {
        }

        public override void Write(ProtoBuf.ProtoWriter writer) {
        }
    }

    [ProtoContractAttribute(Name = "MsgResponseLostRuin")]
    [System.Serializable]
    public class MsgResponseLostRuin : ProtoBuf.Net.Msg {
        public XLua.LuaTable extend;
        [ProtoMemberAttribute(1, Name = "datas", DataFormat = DataFormat.Default)]
        public List<LostRuinData> datas = new List<LostRuinData>();
        [ProtoMemberAttribute(2, Name = "reward_id", DataFormat = DataFormat.TwosComplement)]
        public List<int> reward_id = new List<int>();
        public MsgResponseLostRuin() {
            this.MsgId = 3698989100u;
        }

        public override void Read(ProtoBuf.ProtoReader reader) {
            extend = null;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) {
                switch (field) {
                    case 1:
                        int fieldNumber = reader.FieldNumber;
                        this.datas.Clear();
                        do {
                            SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
                            LostRuinData subitem = new LostRuinData();
                            subitem.Read(reader);
                            this.datas.Add(subitem);
                            ProtoReader.EndSubItem(subItemToken, reader);
                        } while (reader.TryReadFieldHeader(fieldNumber));
                        break;
                    case 2:
                        if (reader.WireType != ProtoBuf.WireType.String) {
                            int rewardFieldNumber = reader.FieldNumber;
                            do {
                                this.reward_id.Add(reader.ReadInt32());
                            } while (reader.TryReadFieldHeader(rewardFieldNumber));
                        } else {
                            SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
                            while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
                                this.reward_id.Add(reader.ReadInt32());
                            }
                            ProtoReader.EndSubItem(subItemToken, reader);
                        }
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
            if (this.datas != null) {
                List<LostRuinData> list1 = this.datas;
                foreach (var item in list1) {
                    ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    SubItemToken subItemToken = ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    ProtoWriter.EndSubItem(subItemToken, writer);
                }
            }
            if (this.reward_id != null) {
                List<int> list2 = this.reward_id;
                foreach (var item in list2) {
                    ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                    ProtoWriter.WriteInt32(item, writer);
                }
            }
        }
    }

    [ProtoContractAttribute(Name = "MsgRequestEnterLostRuin")]
    [System.Serializable]
    public class MsgRequestEnterLostRuin : ProtoBuf.Net.Msg {
        public XLua.LuaTable extend;
        [ProtoMemberAttribute(1, IsRequired = false, Name = "id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id = default(int);
        public MsgRequestEnterLostRuin() {
            this.MsgId = 3351786029u;
        }

        public override void Read(ProtoBuf.ProtoReader reader) {
            extend = null;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) {
                switch (field) {
                    case 1:
                        this.id = reader.ReadInt32();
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
            if (this.id != 0) {
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.id, writer);
            }
        }
    }

    [ProtoContractAttribute(Name = "LostRuinReward")]
    [System.Serializable]
    public class LostRuinReward : ProtoBuf.Net.Msg {
        public XLua.LuaTable extend;
        [ProtoMemberAttribute(1, IsRequired = false, Name = "item_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int item_id = default(int);
        [ProtoMemberAttribute(2, IsRequired = false, Name = "num", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int num = default(int);
        public LostRuinReward() {
            this.MsgId = 1048710057u;
        }

        public override void Read(ProtoBuf.ProtoReader reader) {
            extend = null;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) {
                switch (field) {
                    case 1:
                        this.item_id = reader.ReadInt32();
                        break;
                    case 2:
                        this.num = reader.ReadInt32();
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
            if (this.item_id != 0) {
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.item_id, writer);
            }
            if (this.num != 0) {
                ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.num, writer);
            }
        }
    }

    [ProtoContractAttribute(Name = "MsgResponseLostRuinReward")]
    [System.Serializable]
    public class MsgResponseLostRuinReward : ProtoBuf.Net.Msg {
        public XLua.LuaTable extend;
        [ProtoMemberAttribute(1, Name = "rewards", DataFormat = DataFormat.Default)]
        public List<LostRuinReward> rewards = new List<LostRuinReward>();
        [ProtoMemberAttribute(2, IsRequired = false, Name = "star", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int star = default(int);
        [ProtoMemberAttribute(3, IsRequired = false, Name = "result", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int result = default(int);
        public MsgResponseLostRuinReward() {
            this.MsgId = 3918717639u;
        }

        public override void Read(ProtoBuf.ProtoReader reader) {
            extend = null;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) {
                switch (field) {
                    case 1:
                        int fieldNumber = reader.FieldNumber;
                        this.rewards.Clear();
                        do {
                            SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
                            LostRuinReward subitem = new LostRuinReward();
                            subitem.Read(reader);
                            this.rewards.Add(subitem);
                            ProtoReader.EndSubItem(subItemToken, reader);
                        } while (reader.TryReadFieldHeader(fieldNumber));
                        break;
                    case 2:
                        this.star = reader.ReadInt32();
                        break;
                    case 3:
                        this.result = reader.ReadInt32();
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
            if (this.rewards != null) {
                List<LostRuinReward> list1 = this.rewards;
                foreach (var item in list1) {
                    ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    SubItemToken subItemToken = ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    ProtoWriter.EndSubItem(subItemToken, writer);
                }
            }
            if (this.star != 0) {
                ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.star, writer);
            }
            if (this.result != 0) {
                ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.result, writer);
            }
        }
    }

    [ProtoContractAttribute(Name = "MsgRequestLostRuinReward")]
    [System.Serializable]
    public class MsgRequestLostRuinReward : ProtoBuf.Net.Msg {
        public XLua.LuaTable extend;
        [ProtoMemberAttribute(1, IsRequired = false, Name = "reward_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int reward_id = default(int);
        public MsgRequestLostRuinReward() {
            this.MsgId = 953535945u;
        }

        public override void Read(ProtoBuf.ProtoReader reader) {
            extend = null;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) {
                switch (field) {
                    case 1:
                        this.reward_id = reader.ReadInt32();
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
            if (this.reward_id != 0) {
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.reward_id, writer);
            }
        }
    }

}
