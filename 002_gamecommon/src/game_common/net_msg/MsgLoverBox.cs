/*
 * Defines the lover-box network messages. MsgResponseLoverBox carries five uint values and
 * MsgRequestLoverReward carries one uint type, each with field-by-field Read and Write, while four
 * further messages carry no fields and have empty Read and Write. Known fields are written only
 * when non-zero and read only when present. In the two messages with fields, unknown field numbers
 * go to a Lua table named extend that is created on first need. Each constructor sets its own
 * MsgId.
 */
namespace game_common.net_msg
{
    /// <summary>
    /// Five uint fields numbered 1 to 5, all encoded as unsigned varints.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"MsgResponseLoverBox")]
    public class MsgResponseLoverBox : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Cleared on each Read and filled only by field numbers other than 1 to 5.
        /// </summary>
        public XLua.LuaTable extend = null;
        /// <summary>
        /// With uint and TwosComplement the value is a plain unsigned varint: values below 128 take
        /// one byte, and the full range up to uint.MaxValue takes at most five.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mine_over_tick", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint mine_over_tick;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"lover_over_tick", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint lover_over_tick;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"once_reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint once_reward;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"daily_reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint daily_reward;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"notice_lover_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint notice_lover_num;
        public MsgResponseLoverBox()
        {
            this.MsgId = 4071586129u;
        }


        /// <summary>
        /// Assigns only the fields present. Example: a sender with daily_reward = 0 writes no field
        /// 4, so a reused receiver still shows its earlier daily_reward.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
	        this.extend = null;
            // The loop ends when ReadFieldHeader returns 0 at the end of the message.
            while(reader.ReadFieldHeader() > 0)
            {
                int fieldNumber = reader.FieldNumber;
                switch(fieldNumber)
                {
                case 1:
                    mine_over_tick = reader.ReadUInt32();
                    break;
                case 2:
                    lover_over_tick = reader.ReadUInt32();
                    break;
                case 3:
                    once_reward = reader.ReadUInt32();
                    break;
                case 4:
                    daily_reward = reader.ReadUInt32();
                    break;
                case 5:
                    notice_lover_num = reader.ReadUInt32();
                    break;

                    // Numbers outside 1 to 5 are not skipped; they go with MsgId to
                    // LuaProtoUtility and are stored in extend, which is created on first need.
                    default:
                {
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, fieldNumber); 
                        break;
                }

                }
            }
        }

        /// <summary>
        /// Writes fields 1 to 5 in order, each only when non-zero; extend is not written back.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Example: mine_over_tick = 300 is written as a field-1 header plus a two-byte varint,
            // while lover_over_tick = 0 writes nothing.
            if((uint)mine_over_tick != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(this.mine_over_tick, writer);
            }
            if ((uint)lover_over_tick != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(this.lover_over_tick, writer);
            }
            if ((uint)once_reward != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(this.once_reward, writer);
            }
            if ((uint)daily_reward != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(this.daily_reward, writer);
            }
            if ((uint)notice_lover_num != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(this.notice_lover_num, writer);
            }
        }
    }

    /// <summary>
    /// A single uint field, type, numbered 1. A type of 0 is never written, so the receiver cannot
    /// tell 0 from absent.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"MsgRequestLoverReward")]
    public class MsgRequestLoverReward : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint type;
        public MsgRequestLoverReward()
        {
            this.MsgId = 2253909310u;
        }


        /// <summary>
        /// Reads field 1 into type and sends any other field number to extend.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
	        this.extend = null;
            while(reader.ReadFieldHeader() > 0)
            {
                int fieldNumber = reader.FieldNumber;
                switch(fieldNumber)
                {
                case 1:
                    type = reader.ReadUInt32();
                    break;

                    default:
                {
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, fieldNumber); 
                        break;
                }

                }
            }
        }

        /// <summary>
        /// Emits field 1 only for a non-zero type; otherwise the message body is empty.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if((uint)type != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(this.type, writer);
            }
        }
    }

    /// <summary>
    /// Carries no fields: Read consumes nothing and Write emits nothing, so the message is
    /// identified only by its MsgId.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"MsgRequestBuyLoverBox")]
    public class MsgRequestBuyLoverBox : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend = null;
        public MsgRequestBuyLoverBox()
        {
            this.MsgId = 2711741251u;
        }


        /// <summary>
        /// Empty body, so extend is never assigned here and stays null on a fresh object.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }

    /// <summary>
    /// Field-less like MsgRequestBuyLoverBox; only its MsgId differs.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"MsgResponseBuyLoverBox")]
    public class MsgResponseBuyLoverBox : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend = null;
        public MsgResponseBuyLoverBox()
        {
            this.MsgId = 43776658u;
        }


        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }

    /// <summary>
    /// Field-less message with empty Read and Write; only the MsgId distinguishes it.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"MsgRequestNoticeLoverBox")]
    public class MsgRequestNoticeLoverBox : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend = null;
        public MsgRequestNoticeLoverBox()
        {
            this.MsgId = 2396314158u;
        }


        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }

    /// <summary>
    /// Field-less message with empty Read and Write; only the MsgId distinguishes it.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"MsgResponseNoticeLoverBox")]
    public class MsgResponseNoticeLoverBox : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend = null;
        public MsgResponseNoticeLoverBox()
        {
            this.MsgId = 1603532064u;
        }


        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }

}
