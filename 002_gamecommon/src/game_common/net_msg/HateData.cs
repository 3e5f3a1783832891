/*
 * Holds one entry of an entity's hurt list as a protobuf message: an unsigned id, a double amount
 * and a name. Read decodes a full message into the object. SyncReadFromStream applies an update,
 * recording each field name it sets, and then calls DispatchFieldUpdate. Write emits only fields
 * that differ from their defaults. Unknown field numbers in either reader go to the Lua extend
 * table. EntityFightInfo decodes its hurtlist values into instances of this type through Read.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"HateData")]
    public class HateData : SyncObject
    {
        public LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"obj_uid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint obj_uid;
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"hurt_value", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(double))]
        public double hurt_value;
        
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"obj_name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string obj_name = "";

        public HateData()
		{
			MsgId = 2956111838u;
		}

        public override  void SyncReadFromStream(ProtoBuf.ProtoReader reader)
        {
            int field = 0;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                case 1: obj_uid = reader.ReadUInt32(); mUpdateFieldFlag.Add("obj_uid"); break;
                // The double is read as a fixed eight-byte value, matching the Fixed64 wire type
                // that Write uses.
                case 2: hurt_value = reader.ReadDouble(); mUpdateFieldFlag.Add("hurt_value"); break;
                case 3: obj_name = reader.ReadString(); mUpdateFieldFlag.Add("obj_name"); break;
                default:
                    {
                        LuaEnv env = LuaManager.Instance.LuaEnv;
                        if(extend == null) extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                        LuaProtoUtility.SyncReadFieldItem(env.L, reader, env.translator, extend, MsgId, field, mUpdateFieldFlag);
                    }
                    break;
                }
            }
            DispatchFieldUpdate();
        }

        public override  void Read(global::ProtoBuf.ProtoReader reader)
        {
            // The extension table is reset here but the three typed fields are not, so a reused
            // instance keeps any field the stream leaves out.
            extend = null;
            int field = 0;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                case 1: obj_uid = reader.ReadUInt32(); break;
                case 2: hurt_value = reader.ReadDouble(); break;
                case 3: obj_name = reader.ReadString(); break;
                default:
                {
                    LuaEnv env = LuaManager.Instance.LuaEnv;
                    if(extend == null) extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                    LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, field);
                }
                break;
                }
            }
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (obj_uid != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(obj_uid, writer);
            }
            // Field 2 is written as header byte 0x11 followed by eight little-endian bytes; both
            // 0.0 and -0.0 compare equal to 0 and are skipped.
            if (hurt_value != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Fixed64, writer);
                ProtoBuf.ProtoWriter.WriteDouble(hurt_value, writer);
            }
            if (obj_name != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(obj_name, writer);
            }
        }
    }
}
