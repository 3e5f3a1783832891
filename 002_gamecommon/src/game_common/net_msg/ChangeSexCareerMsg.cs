/*
 * Defines one protobuf message carrying an unsigned result and registers it with MsgFactory under
 * the id also set as its MsgId. Read fills result from field 1 and hands every other field number
 * to LuaProtoUtility, together with an extend table created on first use. Write emits field 1 only
 * when result is non-zero and never writes extend.
 */
#pragma warning disable CS1591
namespace game_common.net_msg
{
    using System;
    using System.ComponentModel;
    using XLua;

    public class ChangeSexCareer_register
    {
        public static void Register()
        {
            // The id must stay equal to the MsgId assigned in the MsgRespChangeSexCareer
            // constructor.
            MsgFactory.RegCreator<MsgRespChangeSexCareer>(2538963347);
        }
    }

    // Msg:MsgRespChangeSexCareer
    [global::ProtoBuf.ProtoContract(Name = @"MsgRespChangeSexCareer")]
    [global::System.SerializableAttribute]
    public class MsgRespChangeSexCareer : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;

        public MsgRespChangeSexCareer()
        {
            MsgId = 2538963347;
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint result;

        /// <summary>
        /// Only extend is reset first; if field 1 is absent, result keeps its previous value rather
        /// than returning to 0.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        result = reader.ReadUInt32();
                        break;
                    default:
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;

                        if (extend == null) extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, this.MsgId, fieldNumber);

                        break;
                }
            }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // A result of 0 is left out, so the receiving side gets no field 1 at all in that
            // case.
            if (result != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(result, writer);
            }
        }
    }
}
