/*
 * Protobuf request with a string declaration_content and an int ext_cost. Read fills both fields
 * from the stream and diverts unrecognised field numbers into the extend Lua table through
 * LuaProtoUtility. Write emits only the fields that differ from their defaults.
 */
using System;
using ProtoBuf;
using XLua;
namespace game_common.net_msg
{
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"MsgDeclarationRequest")]
    public partial class MsgDeclarationRequest : ProtoBuf.Net.Msg {
        /// <summary>
        /// Null until Read meets a field number other than 1 or 2.
        /// </summary>
        public LuaTable extend;
        public MsgDeclarationRequest() {
            MsgId = 0x8D2E1ED7;
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"declaration_content", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string declaration_content = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ext_cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        public int ext_cost;

        public override void Read(ProtoReader reader)
        {
            // Reset on every Read so that unknown fields of an earlier message do not carry over.
            extend = null;
            while (true)
            {
                int fieldNumber = reader.ReadFieldHeader();
                if (fieldNumber <= 0)
                    break;
                switch (fieldNumber)
                {
                    default:
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, fieldNumber);
                        break;
                    case 1: declaration_content = reader.ReadString(); break;
                    case 2: ext_cost = reader.ReadInt32(); break;
                }
            }
        }

        public override void Write(ProtoWriter writer)
        {
            // An empty declaration is not written at all, so on the wire it cannot be told apart
            // from a missing field; an ext_cost of 0 is likewise omitted.
            if (declaration_content != @"")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(declaration_content, writer);
            }
            if (ext_cost != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(ext_cost, writer);
            }
        }
    }
}
