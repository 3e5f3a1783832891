/*
 * Defines the guild request and response message bodies exchanged over the network, each a
 * subclass of ProtoBuf.Net.Msg that sets its own fixed MsgId in the constructor and hand-codes its
 * protobuf encoding. Write emits each declared field as a tag header followed by its value, skips
 * fields holding zero or an empty string, and nests SyncGuildData as a length-delimited
 * sub-message. Read loops over field headers until the reader returns zero and assigns the known
 * field numbers to members. Any other field number goes into a Lua table in extend through
 * LuaProtoUtility, using the LuaEnv from LuaManager.Instance. Read and Write must agree on field
 * numbers and wire types, so a change on one side needs the same change on the other.
 */
namespace game_common.net_msg
{
  //设置自动通过加入
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseSetAutoAcceptJoin")]
  public class MsgResponseSetAutoAcceptJoin : global::ProtoBuf.Net.Msg
  {
            /// <summary>
            /// Field 1 is a plain varint; because DataFormat is TwosComplement rather than ZigZag,
            /// a negative result such as -1 takes ten bytes on the wire, while 0 is left out
            /// entirely by Write.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(int))]
            public int result;

            /// <summary>
            /// Field 2 uses the same signed varint encoding as result, and its declared default of
            /// 0 matches what Write omits.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(int))]
            public int value;

            /// <summary>
            /// Collects values for field numbers this class does not declare; it stays null when
            /// the stream holds only fields 1 and 2, and it is reset to null at the start of every
            /// Read.
            /// </summary>
            public XLua.LuaTable extend;

            public MsgResponseSetAutoAcceptJoin()
            {
                // The id is fixed per class and is also handed to LuaProtoUtility whenever an
                // unknown field is decoded, so changing it affects both places.
                this.MsgId = 3729399917;
            }

            public override void Read(global::ProtoBuf.ProtoReader reader)
            {
                // extend is cleared first so unknown fields from an earlier decode into the same
                // instance do not survive; result and value are not cleared, so a field missing
                // from the stream keeps the value the instance already had.
                extend = null;
                int fieldNumber;
                // ReadFieldHeader returns the next field number, or 0 once the message or the
                // current sub-item is exhausted, which ends the loop; a field that appears twice
                // simply overwrites the earlier value.
                while ((fieldNumber = reader.ReadFieldHeader())>0)
                {
                    switch(fieldNumber)
                    {
                    case 1:
                        // Read back as a signed 32-bit value to match the WriteInt32 call in
                        // Write.
                        result = reader.ReadInt32();
                        break;

                    case 2:
                        value = reader.ReadInt32();
                        break;

                    default:
                        // Any field number other than the declared ones lands here; the Lua table
                        // is created only on the first such field, so a message without unknown
                        // fields allocates nothing on the Lua side.
                        XLua.LuaEnv env = global::LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = global::LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
                        }
                        // The reader sits at this field's payload, and protobuf-net needs that
                        // payload consumed before the next ReadFieldHeader; ReadFieldItem does
                        // that, keyed by MsgId and fieldNumber, and stores the result in extend.
                        global::LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, fieldNumber);
                        break;
                    }
                
                }
            }

            /// <summary>
            /// Only non-zero members are written, because zero is the declared default and a fresh
            /// instance decodes a missing field back to zero. For example, result = 5 and value = 0
            /// produce the bytes 08 05, where 08 is field 1 shifted left three bits with wire type
            /// 0. Nothing stored in extend is written back.
            /// </summary>
            public override void Write(global::ProtoBuf.ProtoWriter writer)
            {
                if (this.result != 0)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
                }
                if (this.value != 0)
                {
                    // The header for field 2 as a varint is (2 << 3) | 0 = 0x10, so value = 1
                    // appends 10 01 after any field 1 bytes.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(this.value, writer);
                }
            }
  }

  //踢人
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestKickOutOfGuild")]
  public class MsgRequestKickOutOfGuild : global::ProtoBuf.Net.Msg
  {
            /// <summary>
            /// The unsigned player id is written with WriteUInt32; values up to 127 take one byte,
            /// and 300 encodes as AC 02 because each varint byte carries seven bits.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
            public uint player_id;
            /// <summary>
            /// Field 2 is length-delimited text; the field initializer gives a new request an empty
            /// reason, which Write leaves off the wire.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reason", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValueAttribute("")]
            public string reason = "";

            public XLua.LuaTable extend;

            public MsgRequestKickOutOfGuild()
            {
                this.MsgId = 3296650908;
            }

            public override void Read(global::ProtoBuf.ProtoReader reader)
            {
                // Only extend is reset here; player_id and reason keep their old values when a
                // reused instance decodes a stream that lacks them.
                extend = null;
                int fieldNumber;
                while ((fieldNumber = reader.ReadFieldHeader())>0)
                {
                    switch(fieldNumber)
                    {
                    case 1:
                    	// Read as unsigned to match WriteUInt32 in Write; reading it as a signed
                    	// int would turn ids above 2147483647 negative.
                    	this.player_id = reader.ReadUInt32();
                        break;

                    case 2:
                        // ReadString consumes the length prefix and then the UTF-8 bytes that
                        // follow it.
                        this.reason = reader.ReadString();
                        break;

                    default:
                        XLua.LuaEnv env = global::LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = global::LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
                        }
                        global::LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, fieldNumber);
                        break;
                    }
                
                }
            }

            /// <summary>
            /// For example, player_id = 7 and reason = "ab" give 08 07 12 02 61 62. Here 12 is
            /// field 2 with wire type 2, and 02 is the byte length of the UTF-8 text.
            /// </summary>
            public override void Write(global::ProtoBuf.ProtoWriter writer)
            {
                if (this.player_id != 0)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(this.player_id, writer);
                }
                // The comparison is by string value, so an empty reason is omitted and the
                // receiver sees its default.
                if (this.reason != "")
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(this.reason, writer);
                }
            }
  }

  //踢人返回
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseKickOutOfGuild")]
  public class MsgResponseKickOutOfGuild : global::ProtoBuf.Net.Msg
  {
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(int))]
            public int result;

            /// <summary>
            /// Signed here, while the kick request carries the id as uint; both are plain varints,
            /// so ids up to 2147483647 encode to the same bytes either way.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"kick_player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(int))]
            public int kick_player_id;

            public XLua.LuaTable extend;

            public MsgResponseKickOutOfGuild()
            {
                this.MsgId = 356108690;
            }

            /// <summary>
            /// Fields 1 and 2 map to result and kick_player_id; any other field number is routed to
            /// extend as in the other messages.
            /// </summary>
            public override void Read(global::ProtoBuf.ProtoReader reader)
            {
                extend = null;
                int fieldNumber;
                while ((fieldNumber = reader.ReadFieldHeader())>0)
                {
                    switch(fieldNumber)
                    {
                    case 1:
                        result = reader.ReadInt32();
                        break;

                    case 2:
                        kick_player_id = reader.ReadInt32();
                        break;

                    default:
                        XLua.LuaEnv env = global::LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = global::LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
                        }
                        global::LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, fieldNumber);
                        break;
                    }
                
                }
            }

            /// <summary>
            /// Fields are emitted in ascending number order, each only when non-zero; Read accepts
            /// them in any order.
            /// </summary>
            public override void Write(global::ProtoBuf.ProtoWriter writer)
            {
                if (this.result != 0)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
                }
                if (this.kick_player_id != 0)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(this.kick_player_id, writer);
                }
            }
  }


  //修改公会公告
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestChangeBillBoard")]
  public class MsgRequestChangeBillBoard : global::ProtoBuf.Net.Msg
  {
            /// <summary>
            /// The bill_board text is the only declared field and travels as field 1,
            /// length-delimited.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bill_board", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValueAttribute("")]
            public string bill_board = "";

            public XLua.LuaTable extend;

            public MsgRequestChangeBillBoard()
            {
                this.MsgId = 1496026729;
            }

            public override void Read(global::ProtoBuf.ProtoReader reader)
            {
                // Only field 1 is known here, so every other field number takes the default branch
                // into extend.
                extend = null;
                int fieldNumber;
                while ((fieldNumber = reader.ReadFieldHeader())>0)
                {
                    switch(fieldNumber)
                    {
                    case 1:
                        this.bill_board = reader.ReadString();
                        break;

                    default:
                        XLua.LuaEnv env = global::LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = global::LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
                        }
                        global::LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, fieldNumber);
                        break;
                    }
                
                }
            }

            public override void Write(global::ProtoBuf.ProtoWriter writer)
            {
                // An empty bill_board writes nothing, so the encoded body is zero bytes long and
                // decodes the same as a request whose text was never set.
                if (this.bill_board != "")
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(this.bill_board, writer);
                }
            }
  }

  //修改工会公告返回
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseChangeBillBoard")]
  public class MsgResponseChangeBillBoard : global::ProtoBuf.Net.Msg
  {
            /// <summary>
            /// Unlike the other responses in this namespace, result is field 2 here and the text is
            /// field 1; Read and Write follow these numbers rather than the order of the members.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bill_board", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValueAttribute("")]
            public string bill_board = "";
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(int))]
            public int result;

            public XLua.LuaTable extend;

            public MsgResponseChangeBillBoard()
            {
                this.MsgId = 3192054849;
            }

            public override void Read(global::ProtoBuf.ProtoReader reader)
            {
                // Reset only extend; bill_board and result keep prior values when the stream omits
                // them.
                extend = null;
                int fieldNumber;
                while ((fieldNumber = reader.ReadFieldHeader())>0)
                {
                    switch(fieldNumber)
                    {
                    case 1:
                        this.bill_board = reader.ReadString();
                        break;

                    case 2:
                        result = reader.ReadInt32();
                        break;

                    default:
                        XLua.LuaEnv env = global::LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = global::LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
                        }
                        global::LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, fieldNumber);
                        break;
                    }
                
                }
            }

            /// <summary>
            /// For example, bill_board = "x" with result = 0 encodes as 0A 01 78, since 0A is field
            /// 1 with wire type 2; a non-zero result would add 10 followed by its varint.
            /// </summary>
            public override void Write(global::ProtoBuf.ProtoWriter writer)
            {
                if (this.bill_board != "")
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(this.bill_board, writer);
                }
                if (this.result != 0)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
                }
            }
  }


  //任命职位
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestAssignGuildPlace")]
  public class MsgRequestAssignGuildPlace : global::ProtoBuf.Net.Msg
  {
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
            public uint player_id;
            /// <summary>
            /// place is a signed int sent as a plain varint; Write skips 0, so on the receiving
            /// side a place of 0 cannot be told apart from an absent field.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"place", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(int))]
            public int place;

            public XLua.LuaTable extend;

            public MsgRequestAssignGuildPlace()
            {
                this.MsgId = 2863072045;
            }

            public override void Read(global::ProtoBuf.ProtoReader reader)
            {
                // Clears extend only; player_id and place are left as they were before the decode.
                extend = null;
                int fieldNumber;
                while ((fieldNumber = reader.ReadFieldHeader())>0)
                {
                    switch(fieldNumber)
                    {
                    case 1:
                    	this.player_id = reader.ReadUInt32();
                        break;

                    case 2:
                        place = reader.ReadInt32();
                        break;

                    default:
                        XLua.LuaEnv env = global::LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = global::LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
                        }
                        global::LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, fieldNumber);
                        break;
                    }
                
                }
            }

            /// <summary>
            /// For example, player_id = 1 and place = 2 yield 08 01 10 02, and with both at zero
            /// the body is empty.
            /// </summary>
            public override void Write(global::ProtoBuf.ProtoWriter writer)
            {
                if (this.player_id != 0)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(this.player_id, writer);
                }
                if (this.place != 0)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(this.place, writer);
                }
            }
  }

  //任命职位返回包
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseAssignGuildPlace")]
  public class MsgResponseAssignGuildPlace : global::ProtoBuf.Net.Msg
  {
            /// <summary>
            /// Fields 1 and 2 use the same numbers and types as in MsgRequestAssignGuildPlace, and
            /// result is added as field 3, so the two classes decode the shared fields identically.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
            public uint player_id;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"place", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(int))]
            public int place;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(int))]
            public int result;

            public XLua.LuaTable extend;

            public MsgResponseAssignGuildPlace()
            {
                this.MsgId = 2683683517;
            }

            public override void Read(global::ProtoBuf.ProtoReader reader)
            {
                // extend starts each decode empty, and it gets filled only if a field number
                // outside 1 to 3 shows up.
                extend = null;
                int fieldNumber;
                while ((fieldNumber = reader.ReadFieldHeader())>0)
                {
                    switch(fieldNumber)
                    {
                    case 1:
                    	this.player_id = reader.ReadUInt32();
                        break;

                    case 2:
                        place = reader.ReadInt32();
                        break;

                    // Field 3 needs its own case; without it the value would fall to the default
                    // branch and end up in extend instead of result.
                    case 3:
                        result = reader.ReadInt32();
                        break;

                    default:
                        XLua.LuaEnv env = global::LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = global::LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
                        }
                        global::LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, fieldNumber);
                        break;
                    }
                
                }
            }

            /// <summary>
            /// Fields are written in order 1, 2, 3, each only when non-zero. For example, result =
            /// -1 alone is written as 18 followed by the ten varint bytes FF FF FF FF FF FF FF FF
            /// FF 01.
            /// </summary>
            public override void Write(global::ProtoBuf.ProtoWriter writer)
            {
                if (this.player_id != 0)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(this.player_id, writer);
                }
                if (this.place != 0)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(this.place, writer);
                }
                if (this.result != 0)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
                }
            }
  }

  

  //贡献
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestGuildContribute")]
  public class MsgRequestGuildContribute : global::ProtoBuf.Net.Msg
  {

            /// <summary>
            /// ctbtype and num are both signed varints; a negative num still gets written, since
            /// only zero is skipped, and it takes ten bytes.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ctbtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(int))]
            public int ctbtype;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(int))]
            public int num;
            public XLua.LuaTable extend;

            public MsgRequestGuildContribute()
            {
                this.MsgId = 85555330;
            }

            public override void Read(global::ProtoBuf.ProtoReader reader)
            {
                // Only extend is reset; ctbtype and num survive from any earlier decode into this
                // instance when absent.
                extend = null;
                int fieldNumber;
                while ((fieldNumber = reader.ReadFieldHeader())>0)
                {
                    switch(fieldNumber)
                    {
                    case 1:
                        ctbtype = reader.ReadInt32();
                        break;

                    case 2:
                        num = reader.ReadInt32();
                        break;

                    default:
                        XLua.LuaEnv env = global::LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = global::LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
                        }
                        global::LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, fieldNumber);
                        break;
                    }
                
                }
            }

            /// <summary>
            /// For example, ctbtype = 1 and num = 100 write 08 01 10 64.
            /// </summary>
            public override void Write(global::ProtoBuf.ProtoWriter writer)
            {
                if (this.ctbtype != 0)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(this.ctbtype, writer);
                }
                if (this.num != 0)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(this.num, writer);
                }
            }
  }

  //贡献返回
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseGuildContribute")]
  public class MsgResponseGuildContribute : global::ProtoBuf.Net.Msg
  {
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ctbtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(int))]
            public int ctbtype;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(int))]
            public int num;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(int))]
            public int result;
            /// <summary>
            /// guild_money is field 4 and, like the others, a 32-bit signed value, so this member
            /// cannot hold totals above 2147483647.
            /// </summary>
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"guild_money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(int))]
            public int guild_money;

            public XLua.LuaTable extend;

            public MsgResponseGuildContribute()
            {
                this.MsgId = 3798995626;
            }

            public override void Read(global::ProtoBuf.ProtoReader reader)
            {
                // Field numbers 1 to 4 map to members; every other number goes to extend.
                extend = null;
                int fieldNumber;
                while ((fieldNumber = reader.ReadFieldHeader())>0)
                {
                    switch(fieldNumber)
                    {
                    case 1:
                        ctbtype = reader.ReadInt32();
                        break;

                    case 2:
                        num = reader.ReadInt32();
                        break;

                    case 3:
                        result = reader.ReadInt32();
                        break;

                    case 4:
                        guild_money = reader.ReadInt32();
                        break;

                    default:
                        XLua.LuaEnv env = global::LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = global::LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
                        }
                        global::LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, fieldNumber);
                        break;
                    }
                
                }
            }

            /// <summary>
            /// Each member is checked against zero on its own, so any subset of the four may be
            /// emitted. For example, num = 128 needs two bytes, 80 01, after its header 10.
            /// </summary>
            public override void Write(global::ProtoBuf.ProtoWriter writer)
            {
                if (this.ctbtype != 0)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(this.ctbtype, writer);
                }
                if (this.num != 0)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(this.num, writer);
                }
                if (this.result != 0)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
                }
                if (this.guild_money != 0)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(this.guild_money, writer);
                }
            }
  }


  //解散公会
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestDissolveGuild")]
  public class MsgRequestDissolveGuild : global::ProtoBuf.Net.Msg
  {
            /// <summary>
            /// option is the only field; with option = 0, Write emits nothing and the request body
            /// is empty.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(int))]
            public int option;

            public XLua.LuaTable extend;

            public MsgRequestDissolveGuild()
            {
                this.MsgId = 3179744126;
            }

            public override void Read(global::ProtoBuf.ProtoReader reader)
            {
                // A stream without field 1 leaves option at its current value, because only extend
                // is cleared here.
                extend = null;
                int fieldNumber;
                while ((fieldNumber = reader.ReadFieldHeader())>0)
                {
                    switch(fieldNumber)
                    {
                    case 1:
                        option = reader.ReadInt32();
                        break;

                    default:
                        XLua.LuaEnv env = global::LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = global::LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
                        }
                        global::LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, fieldNumber);
                        break;
                    }
                
                }
            }

            public override void Write(global::ProtoBuf.ProtoWriter writer)
            {
                if (this.option != 0)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(this.option, writer);
                }
            }
  }

  /// <summary>
  /// Carries a single result in field 1, which is skipped on write when it is 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseDissolveGuild")]
  public class MsgResponseDissolveGuild : global::ProtoBuf.Net.Msg
  {
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(int))]
            public int result;

            public XLua.LuaTable extend;

            public MsgResponseDissolveGuild()
            {
                this.MsgId = 1104147674;
            }

            public override void Read(global::ProtoBuf.ProtoReader reader)
            {
                // Same decode loop as the other single-field messages: field 1 goes to result and
                // everything else goes to extend.
                extend = null;
                int fieldNumber;
                while ((fieldNumber = reader.ReadFieldHeader())>0)
                {
                    switch(fieldNumber)
                    {
                    case 1:
                        result = reader.ReadInt32();
                        break;

                    default:
                        XLua.LuaEnv env = global::LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = global::LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
                        }
                        global::LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, fieldNumber);
                        break;
                    }
                
                }
            }

            public override void Write(global::ProtoBuf.ProtoWriter writer)
            {
                if (this.result != 0)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
                }
            }
  }

  //升级工会
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestUpgradeGuild")]
  public class MsgRequestUpgradeGuild : global::ProtoBuf.Net.Msg
  {
            /// <summary>
            /// Read in this class never assigns extend, so it stays null for the life of the
            /// instance.
            /// </summary>
            public XLua.LuaTable extend;

            public MsgRequestUpgradeGuild()
            {
                this.MsgId = 1782528755;
            }

            /// <summary>
            /// No field loop runs here, so nothing is consumed from the reader and extend is never
            /// filled. Only the MsgId set in the constructor distinguishes this message.
            /// </summary>
            public override void Read(global::ProtoBuf.ProtoReader reader)
            {
            }

            /// <summary>
            /// Nothing is emitted, so the encoded body is always empty.
            /// </summary>
            public override void Write(global::ProtoBuf.ProtoWriter writer)
            {
            }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseUpgradeGuild")]
  public class MsgResponseUpgradeGuild : global::ProtoBuf.Net.Msg
  {
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(int))]
            public int result;
            /// <summary>
            /// sync_guild_data is a nested SyncGuildData message; null means absent, and in that
            /// case Write leaves field 2 out.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sync_guild_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValueAttribute((string)null)]
            public global::game_common.net_msg.SyncGuildData sync_guild_data;

            public XLua.LuaTable extend;

            public MsgResponseUpgradeGuild()
            {
                this.MsgId = 2605245096;
            }

            public override void Read(global::ProtoBuf.ProtoReader reader)
            {
                // Resets extend but not result or sync_guild_data, so a reused instance keeps the
                // earlier nested object when field 2 is missing.
                extend = null;
                int fieldNumber;
                while ((fieldNumber = reader.ReadFieldHeader())>0)
                {
                    switch(fieldNumber)
                    {
                    case 1:
                        result = reader.ReadInt32();
                        break;

                    case 2:
                    {
                    	// StartSubItem reads the length prefix and limits the reader to the nested
                    	// bytes, so the header loop in SyncGuildData.Read stops at the end of the
                    	// sub-message instead of running into the outer fields.
                    	global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // An existing instance is reused rather than replaced, so when field 2
                        // appears again, or the object survives from an earlier decode, the new
                        // data is read into that same object.
                        if (sync_guild_data == null)
                        {
                            sync_guild_data = new global::game_common.net_msg.SyncGuildData();
                        }
                        sync_guild_data.Read(reader);
                        // EndSubItem takes the token from StartSubItem and restores the outer
                        // message's limit, so the while loop can go on to the next outer field.
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                    }
                        break;
                    default:
                        XLua.LuaEnv env = global::LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = global::LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
                        }
                        global::LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, fieldNumber);
                        break;
                    }
                
                }
            }

            public override void Write(global::ProtoBuf.ProtoWriter writer)
            {
                if (this.result != 0)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
                }
                // A null nested message is skipped entirely; there is no empty sub-item for the
                // receiver to see.
                if (this.sync_guild_data!= null)
				   {
				   	// The header is (2 << 3) | 2 = 0x12: field 2, length-delimited.
				   	global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				   	// StartSubItem reserves room for the length prefix and EndSubItem fills it in
				   	// once SyncGuildData.Write has emitted its bytes, so these three calls must
				   	// stay in this order and always be paired.
				   	global::ProtoBuf.SubItemToken token_sync_guild_data = global::ProtoBuf.ProtoWriter.StartSubItem(sync_guild_data, writer);
				     sync_guild_data.Write(writer);
				     global::ProtoBuf.ProtoWriter.EndSubItem(token_sync_guild_data, writer);
				   }
            }
  }

  //升级工会会议室
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestUpgradeGuildRoom")]
  public class MsgRequestUpgradeGuildRoom : global::ProtoBuf.Net.Msg
  {
            /// <summary>
            /// room_type is the only field; a value of 0 is never sent because Write skips it.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"room_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(int))]
            public int room_type;

            public XLua.LuaTable extend;

            public MsgRequestUpgradeGuildRoom()
            {
                this.MsgId = 2587592144;
            }

            public override void Read(global::ProtoBuf.ProtoReader reader)
            {
                // Only extend is cleared; room_type keeps its value if field 1 is absent.
                extend = null;
                int fieldNumber;
                while ((fieldNumber = reader.ReadFieldHeader())>0)
                {
                    switch(fieldNumber)
                    {
                    case 1:
                        room_type = reader.ReadInt32();
                        break;

                    default:
                        XLua.LuaEnv env = global::LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = global::LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
                        }
                        global::LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, fieldNumber);
                        break;
                    }
                
                }
            }

            public override void Write(global::ProtoBuf.ProtoWriter writer)
            {
                if (this.room_type != 0)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(this.room_type, writer);
                }
            }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseUpgradeGuildRoom")]
  public class MsgResponseUpgradeGuildRoom : global::ProtoBuf.Net.Msg
  {
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(int))]
            public int result;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"room_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(int))]
            public int room_type;
            /// <summary>
            /// The nested SyncGuildData is field 3 here, not field 2 as in MsgResponseUpgradeGuild,
            /// so both the read case and the write header use 3.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sync_guild_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValueAttribute((string)null)]
            public global::game_common.net_msg.SyncGuildData sync_guild_data;

            public XLua.LuaTable extend;

            public MsgResponseUpgradeGuildRoom()
            {
                this.MsgId = 2942911552;
            }

            public override void Read(global::ProtoBuf.ProtoReader reader)
            {
                // Fields 1 and 2 are plain varints, field 3 is the nested message, and anything
                // else is routed to extend.
                extend = null;
                int fieldNumber;
                while ((fieldNumber = reader.ReadFieldHeader())>0)
                {
                    switch(fieldNumber)
                    {
                    case 1:
                        result = reader.ReadInt32();
                        break;
                    case 2:
                        room_type = reader.ReadInt32();
                        break;

                    case 3:
                        {
                        	// Same sub-item framing as in MsgResponseUpgradeGuild: the reader
                        	// stays bounded to the nested bytes between StartSubItem and
                        	// EndSubItem, and any existing sync_guild_data receives the decoded
                        	// data.
                        	global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            if (sync_guild_data == null)
                            {
                                sync_guild_data = new global::game_common.net_msg.SyncGuildData();
                            }
                            sync_guild_data.Read(reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                        }
                        break;
                    default:
                        XLua.LuaEnv env = global::LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = global::LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
                        }
                        global::LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, fieldNumber);
                        break;
                    }
                
                }
            }

            /// <summary>
            /// For example, result = 0 and room_type = 2 with a non-null sync_guild_data write 10
            /// 02, then 1A, a length varint and the nested bytes; 1A is field 3 with wire type 2.
            /// </summary>
            public override void Write(global::ProtoBuf.ProtoWriter writer)
            {
                if (this.result != 0)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
                }
                if (this.room_type != 0)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(this.room_type, writer);
                }
                if (this.sync_guild_data!= null)
				   {
				   	// The header for field 3 must use wire type String, because that is the
				   	// length-delimited type StartSubItem expects to frame.
				   	global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
				   	global::ProtoBuf.SubItemToken token_sync_guild_data = global::ProtoBuf.ProtoWriter.StartSubItem(sync_guild_data, writer);
				     sync_guild_data.Write(writer);
				     global::ProtoBuf.ProtoWriter.EndSubItem(token_sync_guild_data, writer);
				   }
            }
  }


  /// <summary>
  /// Same layout as MsgRequestUpgradeGuildRoom, a single room_type in field 1. For the same
  /// room_type the encoded body is identical, and only the MsgId set in the constructor separates
  /// the two.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestDegradeGuildRoom")]
  public class MsgRequestDegradeGuildRoom : global::ProtoBuf.Net.Msg
  {
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"room_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(int))]
            public int room_type;

            public XLua.LuaTable extend;

            public MsgRequestDegradeGuildRoom()
            {
                this.MsgId = 2777746203;
            }

            public override void Read(global::ProtoBuf.ProtoReader reader)
            {
                // extend is cleared before decoding; room_type is left unchanged when the stream
                // has no field 1.
                extend = null;
                int fieldNumber;
                while ((fieldNumber = reader.ReadFieldHeader())>0)
                {
                    switch(fieldNumber)
                    {
                    case 1:
                        room_type = reader.ReadInt32();
                        break;

                    default:
                        XLua.LuaEnv env = global::LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = global::LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
                        }
                        global::LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, fieldNumber);
                        break;
                    }
                
                }
            }

            /// <summary>
            /// room_type = 3 encodes as 08 03, and room_type = 0 produces an empty body.
            /// </summary>
            public override void Write(global::ProtoBuf.ProtoWriter writer)
            {
                if (this.room_type != 0)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(this.room_type, writer);
                }
            }
  }
}
