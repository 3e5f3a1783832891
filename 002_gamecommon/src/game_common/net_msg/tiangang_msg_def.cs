// ---------------------------------------------------------------
//  Register for TianGangMsg
// ---------------------------------------------------------------

namespace game_common.net_msg
{
    using System;
    using ProtoBuf;
    using ProtoBuf.Net;
    using XLua;


    /// <summary>
    /// TianGangMsg_register
    /// </summary>
    public class TianGangMsg_register
    {
        /// <summary>
        /// 注册消息
        /// </summary>
        public static void Register()
        {
            // Each type is registered under the same id that its constructor below writes into
            // MsgId, so the factory id and the instance id agree. Changing one without the other
            // would break that match.
            MsgFactory.RegCreator<MsgEnterTianGangRequest>(3680442662U);
            MsgFactory.RegCreator<MsgObserveTianGangRequest>(2023130449U);
            MsgFactory.RegCreator<MsgModifyLimitTianGongClassRequest>(537453783U);
            MsgFactory.RegCreator<MsgModifyLimitTianGongClassResponse>(1181179186U);
        }
    }

    /// <summary>
    /// MsgEnterTianGangRequest
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"MsgEnterTianGangRequest")]
    public class MsgEnterTianGangRequest : global::ProtoBuf.Net.Msg
    {
        
        /// <summary>
        /// 副本ID
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"dungon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int dungon_id = default(int);
        
        /// <summary>
        /// uid
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint uid = default(uint);
        
        /// <summary>
        /// 扩展数据
        /// </summary>
        public global::XLua.LuaTable extend;

        /// <summary>
        /// MsgEnterTianGangRequest
        /// </summary>
        public MsgEnterTianGangRequest()
        {
            // MsgId is set at construction, so every instance carries its id; the value matches
            // the one registered in Register.
            this.MsgId = 3680442662U;
        }

        /// <summary>
        /// Read
        /// </summary>
        /// <param name="reader">数据来源</param>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // extend is dropped before reading so that Lua data from an earlier read does not
            // survive into this one. It is rebuilt only if an unknown field number appears.
            this.extend = null;

            int num = 0;
            // ReadFieldHeader returns the next field number. The loop stops when it returns 0 or
            // less, which happens at the end of this message's data.
            while (( num = reader.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case 1:
                    // Field 1 is read as a plain varint int32, matching the TwosComplement data
                    // format declared on dungon_id.
                    this.dungon_id  = reader.ReadInt32();
                    break;
                    case 2:
                    this.uid  = reader.ReadUInt32();
                    break;
                    // Any field number this class does not know is handed to the Lua side. The
                    // extend table is created the first time it is needed, using this message's
                    // MsgId, and LuaProtoUtility.ReadFieldItem reads the field into it.
                    default:
                    var luaEnv = LuaManager.Instance.LuaEnv;
                      if (this.extend == null)
                      this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                    LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num);
                    break;
                }
            }
        }

        /// <summary>
        /// 将对象写入数据流
        /// </summary>
        /// <param name="writer">数据流</param>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Fields equal to 0 are left out of the stream, so the reader sees them as absent.
            // extend is not written by this method.
            if (this.dungon_id != 0)
            {
                // Field 1 is written with the Variant wire type, which is what ReadInt32 in Read
                // expects for it.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.dungon_id, writer);
            }
            // uid is a uint: 0 is omitted like the other fields, and nonzero values up to
            // uint.MaxValue are written as an unsigned varint.
            if (this.uid != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(this.uid, writer);
            }
        }
    }

    /// <summary>
    /// MsgObserveTianGangRequest
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"MsgObserveTianGangRequest")]
    public class MsgObserveTianGangRequest : global::ProtoBuf.Net.Msg
    {
        
        /// <summary>
        /// uid
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint uid = default(uint);
        
        /// <summary>
        /// 扩展数据
        /// </summary>
        public global::XLua.LuaTable extend;

        /// <summary>
        /// MsgObserveTianGangRequest
        /// </summary>
        public MsgObserveTianGangRequest()
        {
            // This is the same id as the MsgObserveTianGangRequest registration in Register.
            this.MsgId = 2023130449U;
        }

        /// <summary>
        /// Read
        /// </summary>
        /// <param name="reader">数据来源</param>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Only extend is reset. uid is not, so a stream without field 1 leaves the previous
            // uid in place.
            this.extend = null;

            int num = 0;
            while (( num = reader.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case 1:
                    this.uid  = reader.ReadUInt32();
                    break;
                    default:
                    // Unknown field numbers go to a Lua table built from
                    // LuaManager.Instance.LuaEnv, so that environment must be available whenever a
                    // message with unknown fields is read.
                    var luaEnv = LuaManager.Instance.LuaEnv;
                      if (this.extend == null)
                      this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                    LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num);
                    break;
                }
            }
        }

        /// <summary>
        /// 将对象写入数据流
        /// </summary>
        /// <param name="writer">数据流</param>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // A zero uid writes nothing, so an all-default message serialises to an empty body.
            if (this.uid != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(this.uid, writer);
            }
        }
    }

    /// <summary>
    /// MsgModifyLimitTianGongClassRequest
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"MsgModifyLimitTianGongClassRequest")]
    public class MsgModifyLimitTianGongClassRequest : global::ProtoBuf.Net.Msg
    {
        
        /// <summary>
        /// limit_class
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"limit_class", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int limit_class = default(int);
        
        /// <summary>
        /// 扩展数据
        /// </summary>
        public global::XLua.LuaTable extend;

        /// <summary>
        /// MsgModifyLimitTianGongClassRequest
        /// </summary>
        public MsgModifyLimitTianGongClassRequest()
        {
            // This is the same id that is passed to MsgFactory for this type in Register.
            this.MsgId = 537453783U;
        }

        /// <summary>
        /// Read
        /// </summary>
        /// <param name="reader">数据来源</param>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Only extend is cleared; limit_class keeps its previous value if the incoming data
            // has no field 1.
            this.extend = null;

            int num = 0;
            while (( num = reader.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case 1:
                    // limit_class is signed, so negative values are accepted. As a TwosComplement
                    // int32 varint, a negative number is encoded in the full ten-byte varint form.
                    this.limit_class  = reader.ReadInt32();
                    break;
                    default:
                    var luaEnv = LuaManager.Instance.LuaEnv;
                      if (this.extend == null)
                      this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                    LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num);
                    break;
                }
            }
        }

        /// <summary>
        /// 将对象写入数据流
        /// </summary>
        /// <param name="writer">数据流</param>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // limit_class is omitted when it is 0, following the skip-on-zero rule used by each
            // Write in this file.
            if (this.limit_class != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.limit_class, writer);
            }
        }
    }

    /// <summary>
    /// MsgModifyLimitTianGongClassResponse
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"MsgModifyLimitTianGongClassResponse")]
    public class MsgModifyLimitTianGongClassResponse : global::ProtoBuf.Net.Msg
    {
        
        /// <summary>
        /// result
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result = default(int);
        
        /// <summary>
        /// 扩展数据
        /// </summary>
        public global::XLua.LuaTable extend;

        /// <summary>
        /// MsgModifyLimitTianGongClassResponse
        /// </summary>
        public MsgModifyLimitTianGongClassResponse()
        {
            // This is the same id as this type's registration in Register.
            this.MsgId = 1181179186U;
        }

        /// <summary>
        /// Read
        /// </summary>
        /// <param name="reader">数据来源</param>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // As in the other Reads, extend is reset but result is not, so result stays unchanged
            // when field 1 is absent.
            this.extend = null;

            int num = 0;
            while (( num = reader.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case 1:
                    this.result  = reader.ReadInt32();
                    break;
                    default:
                    // Unknown field numbers are passed, together with the reader, to
                    // LuaProtoUtility.ReadFieldItem, which reads them into extend.
                    var luaEnv = LuaManager.Instance.LuaEnv;
                      if (this.extend == null)
                      this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                    LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num);
                    break;
                }
            }
        }

        /// <summary>
        /// 将对象写入数据流
        /// </summary>
        /// <param name="writer">数据流</param>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // A result of 0 is not written, so the receiving side cannot tell 0 apart from an
            // absent field.
            if (this.result != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
            }
        }
    }
}
