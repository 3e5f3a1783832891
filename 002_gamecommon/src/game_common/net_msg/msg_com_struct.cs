/*
 * Defines protobuf message classes that each serialize themselves by hand through protobuf-net's
 * ProtoReader and ProtoWriter. Each constructor stamps a fixed MsgId. Read loops over field
 * headers until the reader reports zero and dispatches on the field number; Write emits each
 * declared field in ascending number order, and only when it differs from its default. In the Read
 * methods that parse fields, extend is reset to null first; any field number the class does not
 * declare is handed, with the MsgId and field number, to LuaProtoUtility and collected in a Lua
 * table created on demand. Nested messages such as Point3, EquipInfo, EntityFightAttr and
 * OtherPlayerInfo are framed by StartSubItem/EndSubItem tokens, and OtherPlayerInfo in turn nests
 * a list of OtherPlayerEquipInfo.
 */
using System.Collections.Generic;
using XLua;
namespace game_common.net_msg
{
    /// <summary>
    /// Carries a map id and a target Point3 position. Both fields are optional on the wire, and
    /// Write omits them when they are zero or null.
    /// </summary>
    [System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"MsgResponsePassPlayer")]
    public class MsgResponsePassPlayer : global::ProtoBuf.Net.Msg
    {

        /// <summary>
        /// Holds fields whose numbers this class does not declare, as a Lua table built during
        /// Read. It is null when the last Read found none. No Write method emits it, so these
        /// fields do not survive a re-serialize.
        /// </summary>
        public LuaTable extend;
        /// <summary>
        /// MsgId is fixed per class, and Read passes it to both LuaProtoUtility calls together with
        /// the unknown field number.
        /// </summary>
        public MsgResponsePassPlayer() { MsgId = 18349847; }

        /// <summary>
        /// Field 1 is a plain varint (TwosComplement, not ZigZag), so a negative map id is written
        /// sign-extended rather than zigzag-encoded.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mapid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mapid;

        /// <summary>
        /// Field 2 is a nested message, so it travels as a length-delimited (WireType.String)
        /// block.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"topos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Point3))]
        public Point3 topos;

        /// <summary>
        /// Accepts fields in any order. A repeated mapid overwrites the earlier value, while a
        /// repeated topos block is read into the same Point3 instance.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Cleared so that a reused message object does not carry Lua-side fields over from a
            // previous decode.
            extend = null;
            int fn;
            // ReadFieldHeader returns 0 at the end of the message or of the current sub-item,
            // which ends the loop. It also sets the wire type that the typed read calls consult.
            while ((fn = reader.ReadFieldHeader()) > 0)
            {
                switch (fn)
                {
                    case 1:
                        this.mapid = reader.ReadInt32();
                        break;

                    case 2:
                        // StartSubItem reads the length prefix and confines the reader to that
                        // block. The token must be passed to EndSubItem after Point3.Read so the
                        // outer loop resumes right after the block.
                        global::ProtoBuf.SubItemToken subItemTokentopos = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // An existing Point3 is reused rather than replaced; a new one is created
                        // only when the field is still null.
                        if (this.topos == null)
                        {
                            this.topos = new Point3();
                        }
                        this.topos.Read(reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemTokentopos,reader);
                        break;

                    default:
                        //try nto convert to lua format
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        // The table is created once per Read, on the first unknown field number,
                        // and every later unknown field in the same message goes into that same
                        // table.
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                        }
                        // The loop does nothing else to skip an unknown field, so it relies on
                        // this call consuming the field's value before the next ReadFieldHeader.
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, fn);
                        break;
                }
            }
        }
    
        /// <summary>
        /// Skips mapid when it is 0 and topos when it is null, so an all-default message serializes
        /// to zero bytes.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (this.mapid != default(int))
            {
                // A Variant header for field 1 encodes as the key (1 << 3) | 0 = 0x08. A mapid of
                // 5 then follows as the single byte 0x05.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.mapid,writer);
            }
            if (this.topos != null)
            {
                // Key (2 << 3) | 2 = 0x12. StartSubItem reserves the length prefix, and EndSubItem
                // completes it once Point3 has written its body.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(this.topos, writer);
                this.topos.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
            }
        }

    }

    /// <summary>
    /// Holds two int lists plus an x/y pair. Read accepts each list either packed or as repeated
    /// single values, while Write always emits the unpacked form.
    /// </summary>
    [System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"MsgDropItem")]
	public class MsgDropItem : global::ProtoBuf.Net.Msg
	{
        public LuaTable extend;
        public MsgDropItem() { MsgId = 1917666135; }

        /// <summary>
        /// Repeated field 1 without IsPacked, so Write sends one header per element. The list
        /// starts empty rather than null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"itemidlist", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> itemidlist = new List<int>();

        [global::ProtoBuf.ProtoMember(2, Name=@"numlist", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> numlist = new List<int>();

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int x;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int y;

	  /// <summary>
	  /// Each value decoded from field 1 or field 2 is added with List.Add onto the list's current
	  /// contents.
	  /// </summary>
	  public override void Read(global::ProtoBuf.ProtoReader reader)
	  {
            extend = null;
            int fn;
            while ((fn = reader.ReadFieldHeader()) > 0)
            {
                switch (fn)
                {
                    case 1:
                        // A wire type other than String means unpacked encoding: the first
                        // element's header has already been read. TryReadFieldHeader keeps pulling
                        // values while the next header is field 1 again, and stops without
                        // consuming a header for a different field.
                        if (reader.WireType != global::ProtoBuf.WireType.String)
                        {
                            // Captures the current field number so the do-while can test whether
                            // the following header continues the same field.
                            int subValueFN = reader.FieldNumber;
                            do
                            {
                                this.itemidlist.Add(reader.ReadInt32());
                            } while (reader.TryReadFieldHeader(subValueFN));
                        }
                        else
                        {
                            // The String wire type means packed encoding: one length-delimited
                            // block of back-to-back varints. Example: the bytes 0A 02 03 07 yield
                            // the values 3 and 7, after which HasSubValue returns false because
                            // the two-byte block is used up.
                            global::ProtoBuf.SubItemToken subItemTokenitemidlist = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                            {
                                this.itemidlist.Add(reader.ReadInt32());
                            }
                            global::ProtoBuf.ProtoReader.EndSubItem(subItemTokenitemidlist, reader);
                        }
                        break;

                    // Applies the same two-way packed/unpacked decoding as field 1, appending to
                    // numlist.
                    case 2:
                        if (reader.WireType != global::ProtoBuf.WireType.String)
                        {
                            int subValueFN = reader.FieldNumber;
                            do
                            {
                                this.numlist.Add(reader.ReadInt32());
                            } while (reader.TryReadFieldHeader(subValueFN));
                        }
                        else
                        {
                            global::ProtoBuf.SubItemToken subItemTokennumlist = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                            {
                                this.numlist.Add(reader.ReadInt32());
                            }
                            global::ProtoBuf.ProtoReader.EndSubItem(subItemTokennumlist, reader);
                        }
                        break;

                    // Fields 3 and 4 are single int32 varints; a repeated header overwrites the
                    // earlier value.
                    case 3:
                        this.x = reader.ReadInt32();
                        break;

                    case 4:
                        this.y = reader.ReadInt32();
                        break;

                    default:
                        //try nto convert to lua format
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        // Uses the same Lua fallback as the other messages: one table per Read,
                        // created on the first unknown field number.
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, fn);
                        break;
                }
            }
        }
    
	  /// <summary>
	  /// Writes the lists before x and y, as one header plus varint per element; an empty list
	  /// writes nothing. Example: itemidlist [3, 7], numlist [1], x 0 and y 2 give 08 03 08 07 10
	  /// 01 20 02.
	  /// </summary>
	  public override void Write(global::ProtoBuf.ProtoWriter writer)
	  {
            // A null list is skipped the same way as an empty one.
            if (this.itemidlist != null)
            {
                foreach (int i in this.itemidlist)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(i, writer);
                }
            }
            if (this.numlist != null)
            {
                foreach (int i in this.numlist)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(i, writer);
                }
            }
            // x and y are omitted when 0, so a zero coordinate and an absent one produce the same
            // bytes.
            if (this.x != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.x,writer);
            }
            if (this.y != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.y,writer);
            }
        }
    }
    /// <summary>
    /// Carries two optional int fields, op_type and use_item, each sent as a varint only when
    /// non-zero.
    /// </summary>
    [System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"MsgDoRevival")]
    public class MsgDoRevival : global::ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        public MsgDoRevival() { MsgId = 767412890; }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"op_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int op_type;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"use_item", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int use_item;

        /// <summary>
        /// Reads fields 1 and 2 as int32 varints and routes any other field number to the Lua table
        /// in extend.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fn;
            while ((fn = reader.ReadFieldHeader()) > 0)
            {
                switch (fn)
                {
                    case 1:
                        this.op_type = reader.ReadInt32();
                        break;

                    case 2:
                        this.use_item = reader.ReadInt32();
                        break;

                    default:
                        //try nto convert to lua format
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, fn);
                        break;
                }
            }

        }

        /// <summary>
        /// Example: op_type 1 and use_item 0 produce just 08 01, because the zero field is skipped.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (this.op_type != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.op_type,writer);
            }
            if (this.use_item != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.use_item,writer);
            }
        }

    }

    /// <summary>
    /// Declares no fields; only its MsgId sets it apart from the other message classes.
    /// </summary>
    [System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"MsgNoftifyClientInDeamon")]
    public class MsgNoftifyClientInDeamon : global::ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        public MsgNoftifyClientInDeamon() { MsgId = 419219981; }

        /// <summary>
        /// Reads nothing from the reader and never touches extend. Unlike the Read methods that
        /// parse fields, it collects no unknown fields for this message.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {

        }

        /// <summary>
        /// Writes nothing, so the serialized body is empty.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {

        }
    }

    /// <summary>
    /// Has the same empty shape as MsgNoftifyClientInDeamon and differs only in its MsgId.
    /// </summary>
    [System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"MsgNoftifyClientInNormal")]
    public class MsgNoftifyClientInNormal : global::ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        public MsgNoftifyClientInNormal() { MsgId = 3254142233; }

        /// <summary>
        /// Consumes no fields and leaves extend as it was.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {

        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {

        }
    }

    /// <summary>
    /// Carries two strings, orderstr and verifycode, as length-delimited UTF-8 fields. Both default
    /// to the empty string and are dropped from the output when empty.
    /// </summary>
    [System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"MsgGateGmOrder")]
    public class MsgGateGmOrder : global::ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        public MsgGateGmOrder() { MsgId = 344771547; }

        /// <summary>
        /// The field initializer "" matches the DefaultValue attribute and is the value Write
        /// compares against.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"orderstr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string orderstr = "";

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"verifycode", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string verifycode = "";

        /// <summary>
        /// ReadString decodes each length-delimited field, and a later copy of the same field
        /// replaces the earlier string.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fn;
            while ((fn = reader.ReadFieldHeader()) > 0)
            {
                switch (fn)
                {
                    case 1:
                        this.orderstr = reader.ReadString();
                        break;

                    case 2:
                        this.verifycode = reader.ReadString();
                        break;

                    default:
                        //try nto convert to lua format
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, fn);
                        break;
                }
            }
        }

        /// <summary>
        /// Compares against "" by value. Example: orderstr "ab" with verifycode "" gives 0A 02 61
        /// 62, where 0A is (1 &lt;&lt; 3) | 2 and field 2 is omitted.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (this.orderstr != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(this.orderstr,writer);
            }
            if (this.verifycode != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(this.verifycode,writer);
            }
        }

    }

    /// <summary>
    /// Carries an unsigned who and a signed speakid, both encoded as varints.
    /// </summary>
    [System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"MsgGameObjSpeak")]
    public class MsgGameObjSpeak : global::ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        public MsgGameObjSpeak() { MsgId = 4063560415; }

        /// <summary>
        /// who is a uint, read with ReadUInt32 and written with WriteUInt32, so values above
        /// int.MaxValue keep their full 32-bit range on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"who", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint who;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"speakid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int speakid;

        /// <summary>
        /// Dispatches field 1 to an unsigned read and field 2 to a signed read; every other field
        /// number goes to the Lua table.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fn;
            while ((fn = reader.ReadFieldHeader()) > 0)
            {
                switch (fn)
                {
                    case 1:
                        this.who = reader.ReadUInt32();
                        break;

                    case 2:
                        this.speakid = reader.ReadInt32();
                        break;

                    default:
                        //try nto convert to lua format
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, fn);
                        break;
                }
            }
        }

        /// <summary>
        /// Example: who 300 and speakid 0 give 08 AC 02, since 300 as a varint is 0xAC 0x02 (the
        /// low seven bits with the continuation bit set, then 2).
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (this.who != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(this.who,writer);
            }
            if (this.speakid != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.speakid,writer);
            }
        }

    }

    /// <summary>
    /// Pairs an unsigned uid with a nested Point3 pos, using the same sub-item framing as topos in
    /// MsgResponsePassPlayer.
    /// </summary>
    [System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"MsgUpdateGameObjPos")]
    public class MsgUpdateGameObjPos : global::ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        public MsgUpdateGameObjPos() { MsgId = 1831244542; }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint uid;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Point3))]
        public Point3 pos;

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fn;
            while ((fn = reader.ReadFieldHeader()) > 0)
            {
                switch (fn)
                {
                    case 1:
                        this.uid = reader.ReadUInt32();
                        break;

                    case 2:
                        // The token returned here must reach EndSubItem after pos.Read; otherwise
                        // the reader would stay confined to the pos block.
                        global::ProtoBuf.SubItemToken subItemTokenpos = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        if (this.pos == null)
                        {
                            this.pos = new Point3();
                        }
                        this.pos.Read(reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemTokenpos,reader);
                        break;

                    default:
                        //try nto convert to lua format
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, fn);
                        break;
                }
            }
        }

        /// <summary>
        /// uid is skipped when 0 and pos when null; a non-null Point3 always gets a header and
        /// length prefix, even when its own body is empty.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (this.uid != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(this.uid,writer);
            }
            if (this.pos != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(this.pos, writer);
                this.pos.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken,writer);
            }
        }
    }

    /// <summary>
    /// Carries a list of uint values, a uint msgid and a byte payload. The payload is kept as raw
    /// bytes and is not parsed in this class.
    /// </summary>
    [System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"MsgSceneBroad")]
    public class MsgSceneBroad : global::ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        public MsgSceneBroad() { MsgId = 627196023; }

        /// <summary>
        /// A repeated uint field: Read accepts it packed or unpacked, and Write sends it unpacked.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"playerlist", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<uint> playerlist = new List<uint>();

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"msgid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint msgid;

        /// <summary>
        /// Null by default. Write emits it whenever it is non-null, so an empty array still
        /// produces a header followed by length 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"msgbuf", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte[]))]
        public byte[] msgbuf;

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fn;
            while ((fn = reader.ReadFieldHeader()) > 0)
            {
                switch (fn)
                {
                    case 1:
                        // Uses the same packed/unpacked split as the lists in MsgDropItem, but
                        // reads uint values.
                        if (reader.WireType != global::ProtoBuf.WireType.String)
                        {
                            int subValueFN = reader.FieldNumber;
                            do
                            {
                                this.playerlist.Add(reader.ReadUInt32());
                            } while (reader.TryReadFieldHeader(subValueFN));
                        }
                        else
                        {
                            global::ProtoBuf.SubItemToken subItemTokenplayerlist = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                            {
                                this.playerlist.Add(reader.ReadUInt32());
                            }
                            global::ProtoBuf.ProtoReader.EndSubItem(subItemTokenplayerlist, reader);
                        }
                        break;

                    case 2:
                        this.msgid = reader.ReadUInt32();
                        break;

                    case 3:
                        // ReadBytes returns the length-delimited block as an array; a repeated
                        // field 3 replaces the previous buffer.
                        this.msgbuf = reader.ReadBytes();
                        break;

                    default:
                        //try nto convert to lua format
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, fn);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes in the order playerlist, msgid, msgbuf. Example: playerlist [1, 2], msgid 0 and
        /// an empty msgbuf give 08 01 08 02 1A 00, where 1A is (3 &lt;&lt; 3) | 2.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (this.playerlist != null)
            {
                foreach (uint i in this.playerlist)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(i, writer);
                }
            }
            if (this.msgid != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(this.msgid,writer);
            }
            if (this.msgbuf != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteBytes(this.msgbuf,writer);
            }
        }
    }
    #region 查看他人信息相关 恶魔岛活动（共用） 

    /// <summary>
    /// Describes one entry made of a nested EquipInfo plus item_id and part_type. The same class is
    /// the element type of other_equip_info_list in OtherPlayerInfo.
    /// </summary>
    [System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"OtherPlayerEquipInfo")]
    public class OtherPlayerEquipInfo : global::ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        public OtherPlayerEquipInfo() { MsgId = 1223868038; }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"equip_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(EquipInfo))]
        public EquipInfo equip_info;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int item_id;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"part_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int part_type;

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fn;
            while ((fn = reader.ReadFieldHeader()) > 0)
            {
                switch (fn)
                {
                    case 1:
                        // Reads EquipInfo inside its own length-limited block, reusing an existing
                        // instance when one is present.
                        global::ProtoBuf.SubItemToken subItemTokenequip_info = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        if (this.equip_info == null)
                        {
                            this.equip_info = new EquipInfo();
                        }
                        this.equip_info.Read(reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemTokenequip_info, reader);
                        break;

                    case 2:
                        this.item_id = reader.ReadInt32();
                        break;

                    case 3:
                        this.part_type = reader.ReadInt32();
                        break;

                    default:
                        //try nto convert to lua format
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, fn);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes equip_info first when it is non-null, then item_id and part_type when they are
        /// non-zero.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (this.equip_info != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(this.equip_info, writer);//物品RPC 序列化(需要为非空)
                this.equip_info.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
            }
            if (this.item_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.item_id, writer);
            }
            if (this.part_type != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.part_type, writer);
            }
        }
    }

    /// <summary>
    /// Aggregates a uint id, a name, career, model and level, a nested EntityFightAttr and a
    /// repeated list of OtherPlayerEquipInfo entries.
    /// </summary>
    [System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"OtherPlayerInfo")]
    public class OtherPlayerInfo : global::ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        public OtherPlayerInfo() { MsgId = 2805371616; }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint player_id;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "player_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string player_name = "";

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int career;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "model_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int model_id;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "other_entity_attr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(EntityFightAttr))]
        public EntityFightAttr other_entity_attr;

        /// <summary>
        /// Repeated message field 7. Messages cannot be packed, so every element carries its own
        /// header and length prefix.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name = "other_equip_info_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<OtherPlayerEquipInfo> other_equip_info_list = new List<OtherPlayerEquipInfo>();

        /// <summary>
        /// Scalar fields map directly to typed reads, while fields 6 and 7 descend into nested
        /// messages, each inside its own sub-item.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fn;
            while ((fn = reader.ReadFieldHeader()) > 0)
            {
                switch (fn)
                {
                    case 1:
                        this.player_id = reader.ReadUInt32();
                        break;

                    case 2:
                        this.player_name = reader.ReadString();
                        break;

                    case 3:
                        this.career = reader.ReadInt32();
                        break;

                    case 4:
                        this.model_id = reader.ReadInt32();
                        break;

                    case 5:
                        this.level = reader.ReadInt32();
                        break;

                    case 6:
                        global::ProtoBuf.SubItemToken subItemTokenother_entity_attr = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        if (this.other_entity_attr == null)
                        {
                            this.other_entity_attr = new EntityFightAttr();
                        }
                        this.other_entity_attr.Read(reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemTokenother_entity_attr, reader);
                        break;

                    case 7:
                        // The list is cleared when a run of field 7 begins. If field 7 appears
                        // again after other fields, this Clear runs again and only the later run's
                        // elements remain.
                        int subValue2FN = reader.FieldNumber;
                        this.other_equip_info_list.Clear();
                        do
                        {
                            // A StartSubItem per element confines each OtherPlayerEquipInfo.Read
                            // to that element's length prefix, so the inner loop stops at the
                            // element boundary.
                            global::ProtoBuf.SubItemToken subItemToken2other_equip_info_list = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Each element is a new object, so its own Read resets its own extend
                            // and collects its unknown fields separately from this message.
                            OtherPlayerEquipInfo subValue2 = new OtherPlayerEquipInfo();
                            subValue2.Read(reader);
                            this.other_equip_info_list.Add(subValue2);
                            global::ProtoBuf.ProtoReader.EndSubItem(subItemToken2other_equip_info_list, reader);
                        } while (reader.TryReadFieldHeader(subValue2FN));
                        break;

                    default:
                        //try nto convert to lua format
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, fn);
                        break;
                }
            }
        }

        /// <summary>
        /// Example: player_id 7, an empty name, level 3 and one equip entry with only item_id 5
        /// give 08 07 28 03 3A 02 10 05. Here 28 is (5 &lt;&lt; 3) | 0 and 3A is (7 &lt;&lt; 3) |
        /// 2.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (this.player_id != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(this.player_id, writer);
            }
            // An empty player_name is skipped because the comparison is with "".
            if (this.player_name != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(this.player_name, writer);
            }
            if (this.career != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.career, writer);
            }
            if (this.model_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.model_id, writer);
            }
            if (this.level != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.level, writer);
            }
            if (this.other_entity_attr != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(this.other_entity_attr, writer);
                this.other_entity_attr.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
            }
            // Each element becomes its own field-7 record framed by a sub-item token; an empty
            // list emits nothing.
            if (this.other_equip_info_list != null)
            {
                foreach (OtherPlayerEquipInfo subOther_equip_info_list in this.other_equip_info_list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(subOther_equip_info_list, writer);
                    subOther_equip_info_list.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
                }
            }
        }
    }
    /// <summary>
    /// Carries only a uint player_id as field 1; a zero id produces an empty body.
    /// </summary>
    [System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"MsgRequestLookOtherPlayerInfo")]
    public class MsgRequestLookOtherPlayerInfo : global::ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        public MsgRequestLookOtherPlayerInfo() { MsgId = 2136717048; }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint player_id;

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fn;
            while ((fn = reader.ReadFieldHeader()) > 0)
            {
                switch (fn)
                {
                    case 1:
                        this.player_id = reader.ReadUInt32();
                        break;

                    default:
                        //try nto convert to lua format
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, fn);
                        break;
                }
            }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (this.player_id != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(this.player_id, writer);
            }
        }
    }
    /// <summary>
    /// Wraps a single OtherPlayerInfo in field 1. Decoding therefore descends through nested
    /// sub-items: this message, then OtherPlayerInfo, then each OtherPlayerEquipInfo and its
    /// EquipInfo.
    /// </summary>
    [System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"MsgResponseLookOtherPlayerInfo")]
    public class MsgResponseLookOtherPlayerInfo : global::ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        public MsgResponseLookOtherPlayerInfo() { MsgId = 3586971882; }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"other_player_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(OtherPlayerInfo))]
        public OtherPlayerInfo other_player_info;

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fn;
            while ((fn = reader.ReadFieldHeader()) > 0)
            {
                switch (fn)
                {
                    case 1:
                        // Reuses an existing other_player_info when one is present, and its own
                        // Read still clears the equip list whenever field 7 arrives.
                        global::ProtoBuf.SubItemToken subItemTokenother_player_info = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        if (this.other_player_info == null)
                        {
                            this.other_player_info = new OtherPlayerInfo();
                        }
                        this.other_player_info.Read(reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemTokenother_player_info, reader);
                        break;

                    default:
                        //try nto convert to lua format
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, fn);
                        break;
                }
            }
        }

        /// <summary>
        /// A null other_player_info writes nothing. A non-null one whose fields are all default
        /// writes 0A 00: the header and a zero length.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (this.other_player_info != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(this.other_player_info, writer);
                this.other_player_info.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
            }
        }
    }



    #endregion
}
