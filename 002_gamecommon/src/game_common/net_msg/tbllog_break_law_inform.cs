/*
 * Represents an eight-field protobuf message, one uint, five int and two string fields, serialized
 * through explicit Read and Write overrides. The constructor sets base.MsgId. Read maps field
 * numbers 1 to 8 onto members and gathers any other number into a Lua table in extend. Write
 * outputs the members that are not 0 or empty, in field order.
 */
namespace game_common.net_msg
{
    using System;
    using System.ComponentModel;
    using ProtoBuf;
    using ProtoBuf.Net;
    using XLua;

    [ProtoContract(Name="tbllog_break_law_inform"), Serializable]
    public class tbllog_break_law_inform : Msg
    {
        /// <summary>
        /// The fixed id set here is what Read hands to LuaProtoUtility when it meets a field it
        /// does not declare.
        /// </summary>
        public tbllog_break_law_inform()
        {
            base.MsgId = 0x230170d2;
        }

        /// <summary>
        /// Reads until ReadFieldHeader gives 0. id uses ReadUInt32, while fields 3 to 6 and 8 use
        /// ReadInt32 to match their signed members.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            // Cleared so that no table from an earlier Read survives into this one.
            this.extend = null;
            while (reader.ReadFieldHeader() > 0)
            {
                int num = reader.FieldNumber;
                switch (num)
                {
                    case 1:
                        this.id = reader.ReadUInt32();
                        break;

                    case 2:
                        this.break_law_uid = reader.ReadString();
                        break;

                    case 3:
                        this.break_law_id = reader.ReadInt32();
                        break;

                    case 4:
                        this.informer_id = reader.ReadInt32();
                        break;

                    case 5:
                        this.type = reader.ReadInt32();
                        break;

                    case 6:
                        this.reason_id = reader.ReadInt32();
                        break;

                    case 7:
                        this.context = reader.ReadString();
                        break;

                    case 8:
                        this.log_time = reader.ReadInt32();
                        break;

                    default:
                        {
                            // Numbers above 8 go here. The Lua table is created on the first of
                            // them and reused for the rest of this message.
                            LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                            if (this.extend == null)
                            {
                                this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Signed fields are written whenever they are nonzero, negatives included. A break_law_id
        /// of -1 is written as header 0x18 followed by a ten-byte varint, because protobuf
        /// sign-extends negative int32 values to 64 bits.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (this.id != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.id, writer);
            }
            if (this.break_law_uid != "")
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(this.break_law_uid, writer);
            }
            if (this.break_law_id != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.break_law_id, writer);
            }
            if (this.informer_id != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.informer_id, writer);
            }
            if (this.type != 0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.type, writer);
            }
            if (this.reason_id != 0)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.reason_id, writer);
            }
            if (this.context != "")
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                ProtoWriter.WriteString(this.context, writer);
            }
            // log_time is an int here, so it goes through WriteInt32. A value of 0 is omitted.
            if (this.log_time != 0)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.log_time, writer);
            }
        }

        /// <summary>
        /// Null after a Read that met only fields 1 to 8. Write does not emit it.
        /// </summary>
        public XLua.LuaTable extend;

        [DefaultValue((long)0L), ProtoMember(1, IsRequired=false, Name="id", DataFormat=DataFormat.TwosComplement)]
        public uint id;

        [DefaultValue(""), ProtoMember(2, IsRequired=false, Name="break_law_uid", DataFormat=DataFormat.Default)]
        public string break_law_uid = "";

        /// <summary>
        /// Signed members use DefaultValue(0) and DataFormat.TwosComplement, which means a plain
        /// varint without zigzag; that is why negatives take ten bytes.
        /// </summary>
        [DefaultValue(0), ProtoMember(3, IsRequired=false, Name="break_law_id", DataFormat=DataFormat.TwosComplement)]
        public int break_law_id;

        [ProtoMember(4, IsRequired=false, Name="informer_id", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int informer_id;

        [DefaultValue(0), ProtoMember(5, IsRequired=false, Name="type", DataFormat=DataFormat.TwosComplement)]
        public int type;

        [DefaultValue(0), ProtoMember(6, IsRequired=false, Name="reason_id", DataFormat=DataFormat.TwosComplement)]
        public int reason_id;

        [DefaultValue(""), ProtoMember(7, IsRequired=false, Name="context", DataFormat=DataFormat.Default)]
        public string context = "";

        [DefaultValue(0), ProtoMember(8, IsRequired=false, Name="log_time", DataFormat=DataFormat.TwosComplement)]
        public int log_time;
    }
}
