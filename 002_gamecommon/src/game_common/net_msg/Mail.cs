/*
 * Defines the mail data messages and encodes each one field by field with protobuf. MailAttach
 * holds itemid, num and isbind. MailStruct holds a mail's ids and flags, five string params, two
 * times and a repeated list of MailAttach. MailRecord keeps MailStruct values in a SyncMap beside
 * mailautoid, and SaveMailList is a plain list of MailStruct. Each Write skips fields equal to
 * zero or the empty string, and each Read assigns only the fields present; unknown field numbers
 * go to LuaProtoUtility, which fills a Lua table called extend that is created on first need.
 * MailStruct also has a sync read path that flags each changed field name and dispatches once at
 * the end.
 */
namespace game_common.net_msg
{
    public class Mail_register
    {
        /// <summary>
        /// Each id passed here equals the MsgId that the matching constructor assigns. Change both
        /// together, or the id a creator is registered under would differ from the MsgId its
        /// objects carry.
        /// </summary>
        public static void Register()
        {
            MsgFactory.RegCreator<game_common.net_msg.MailAttach>(2037384711u);
            MsgFactory.RegCreator<game_common.net_msg.MailStruct>(489401768u);
            MsgFactory.RegCreator<game_common.net_msg.MailRecord>(1015932183u);
            MsgFactory.RegCreator<game_common.net_msg.SaveMailList>(4155257660u);
        }
    }

    /// <summary>
    /// Three int fields and no nested messages, so Read and Write are single flat passes over field
    /// numbers 1 to 3.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"MailAttach")]
    public class MailAttach : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Holds fields whose numbers this class doesn't map. It stays null until Read meets such a
        /// field and is cleared at the start of every Read.
        /// </summary>
        public XLua.LuaTable extend = null;
        /// <summary>
        /// TwosComplement stores the int as a plain varint, so a negative itemid costs ten bytes on
        /// the wire, while small positive values take one or two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int itemid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int num;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"isbind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int isbind;
        /// <summary>
        /// The MsgId set here is the id Mail_register files this type under.
        /// </summary>
        public MailAttach()
        {
            this.MsgId = 2037384711u;
        }


        /// <summary>
        /// Reads field headers until the reader reports the end of this message and assigns each
        /// known field. A field missing from the stream leaves the member at its current value,
        /// which is the default only for a freshly built object.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
	        // Dropping the old table first stops unknown fields from an earlier Read on the same
	        // object from surviving into this one.
	        this.extend = null;
            // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item,
            // which is how a nested MailAttach stops at its length limit.
            while(reader.ReadFieldHeader() > 0)
            {
                int fieldNumber = reader.FieldNumber;
                switch(fieldNumber)
                {
                case 1:
                    itemid = reader.ReadInt32();
                    break;
                case 2:
                    num = reader.ReadInt32();
                    break;
                case 3:
                    isbind = reader.ReadInt32();
                    break;

                    // Any field number other than 1 to 3 lands here instead of being skipped.
                    default:
                {
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        // The table is built only on the first unknown field, from the current
                        // LuaManager environment and keyed by MsgId. Later unknown fields in the
                        // same Read reuse it.
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                        }
                        // Passes the reader, positioned at this field, together with the field
                        // number and extend to LuaProtoUtility.
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, fieldNumber); 
                        break;
                }

                }
            }
        }

        /// <summary>
        /// Writes fields in number order, and only when non-zero; extend is not written back. A
        /// reader sees an absent field and keeps 0, so the value still round-trips into a fresh
        /// object.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Example: itemid = 0, num = 3, isbind = 0 writes only field 2 as a varint, and the
            // receiving MailAttach keeps itemid and isbind at 0.
            if((int)itemid != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.itemid, writer);
            }
            if ((int)num != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.num, writer);
            }
            if ((int)isbind != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.isbind, writer);
            }
        }
    }

    /// <summary>
    /// A mail entry that can be read two ways: Read does plain decoding, and SyncReadFromStream
    /// also records each field name it assigns in mUpdateFieldFlag for a later dispatch.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"MailStruct")]
    public class MailStruct : ProtoBuf.Net.SyncObject
    {
        /// <summary>
        /// Collects fields whose numbers this class doesn't map, from either read path.
        /// </summary>
        public XLua.LuaTable extend = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int uid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int playerid;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"isread", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int isread;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"isgetattach", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int isgetattach;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"mailid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int mailid;
        /// <summary>
        /// Repeated field 6. It is never null after construction, is cleared and refilled whenever
        /// field 6 appears in a read, and is written as one length-delimited entry per element.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name=@"attachs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<game_common.net_msg.MailAttach> attachs = new System.Collections.Generic.List<game_common.net_msg.MailAttach>{};

        /// <summary>
        /// The five string params default to the empty string, which is also the value Write treats
        /// as absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"param1", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string param1 = "";
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"param2", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string param2 = "";
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"param3", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string param3 = "";
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"param4", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string param4 = "";
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"param5", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string param5 = "";
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"sendtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int sendtime;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"readtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int readtime;
        /// <summary>
        /// The constructor's MsgId matches the id Mail_register uses for this type.
        /// </summary>
        public MailStruct()
        {
            this.MsgId = 489401768u;
        }


        /// <summary>
        /// Decodes an update into the existing object. Each known field is assigned and its name
        /// added to mUpdateFieldFlag, unknown fields go to extend, and DispatchFieldUpdate is
        /// called once after the last field.
        /// </summary>
        public override void SyncReadFromStream(ProtoBuf.ProtoReader reader)
        {
            while(reader.ReadFieldHeader() > 0)
            {
                int fieldNumber = reader.FieldNumber;
                switch(fieldNumber)
                {
                case 1:
                    uid = reader.ReadInt32();
                    // Flags use the member name spelled as a string literal, and nothing ties the
                    // two together at compile time.
                    this.mUpdateFieldFlag.Add("uid");
                    break;
                case 2:
                    playerid = reader.ReadInt32();
                    this.mUpdateFieldFlag.Add("playerid");
                    break;
                case 3:
                    isread = reader.ReadInt32();
                    this.mUpdateFieldFlag.Add("isread");
                    break;
                case 4:
                    isgetattach = reader.ReadInt32();
                    this.mUpdateFieldFlag.Add("isgetattach");
                    break;
                case 5:
                    mailid = reader.ReadInt32();
                    this.mUpdateFieldFlag.Add("mailid");
                    break;
                // Repeated attachs: this one case consumes the whole run of consecutive field-6
                // entries.
                case 6:
                {
                        // Kept so the loop below continues only while the next header still
                        // carries this same field number.
                        var fieldnumber = reader.FieldNumber;
                        // Clearing first makes the incoming run replace the list instead of
                        // appending to attachments from an earlier read.
                        attachs.Clear();
                        do
                        {
                            // StartSubItem reads the element's length prefix and bounds the reader
                            // to it. EndSubItem must be called with the returned token to restore
                            // the outer bound.
                            var st = ProtoBuf.ProtoReader.StartSubItem(reader);
                            var mod=new game_common.net_msg.MailAttach();
                            // Each attachment is a fresh object, so nothing from a previous list
                            // entry carries over.
                            mod.SyncReadFromStream(reader);
                            attachs.Add(mod);
                            ProtoBuf.ProtoReader.EndSubItem(st, reader);
                        }while(reader.TryReadFieldHeader(fieldnumber));
                        // One flag covers the whole list, however many elements were read.
                        this.mUpdateFieldFlag.Add("attachs");
                        break;
                    }
                case 7:
                    param1 = reader.ReadString();
                    this.mUpdateFieldFlag.Add("param1");
                    break;
                case 8:
                    param2 = reader.ReadString();
                    this.mUpdateFieldFlag.Add("param2");
                    break;
                case 9:
                    param3 = reader.ReadString();
                    this.mUpdateFieldFlag.Add("param3");
                    break;
                case 10:
                    param4 = reader.ReadString();
                    this.mUpdateFieldFlag.Add("param4");
                    break;
                case 11:
                    param5 = reader.ReadString();
                    this.mUpdateFieldFlag.Add("param5");
                    break;
                case 12:
                    sendtime = reader.ReadInt32();
                    this.mUpdateFieldFlag.Add("sendtime");
                    break;
                case 13:
                    readtime = reader.ReadInt32();
                    this.mUpdateFieldFlag.Add("readtime");
                    break;

                    // Unlike the plain Read, the helper here is SyncReadFieldItem, it also
                    // receives mUpdateFieldFlag, and extend is not cleared before this loop.
                    default:
                {
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                        }
                        LuaProtoUtility.SyncReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, fieldNumber, this.mUpdateFieldFlag); 
                        break;
                }

                }
            }


            // Called once, after the loop, so all flags for this update are collected before
            // dispatch; it runs even when no field was read.
            this.DispatchFieldUpdate();
        }
        /// <summary>
        /// Plain decoding with the same field mapping as SyncReadFromStream, but with no flag
        /// bookkeeping and no dispatch; nested attachments use MailAttach.Read.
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
                    uid = reader.ReadInt32();
                    break;
                case 2:
                    playerid = reader.ReadInt32();
                    break;
                case 3:
                    isread = reader.ReadInt32();
                    break;
                case 4:
                    isgetattach = reader.ReadInt32();
                    break;
                case 5:
                    mailid = reader.ReadInt32();
                    break;
                // Same run-collecting logic as the sync path: clear the list, then read
                // consecutive field-6 sub-items.
                case 6:
                {
                        var fieldnumber = reader.FieldNumber;
                        attachs.Clear();
                        do
                        {
                            var st = ProtoBuf.ProtoReader.StartSubItem(reader);
                            var mod=new game_common.net_msg.MailAttach();
                            mod.Read(reader);
                            attachs.Add(mod);
                            ProtoBuf.ProtoReader.EndSubItem(st, reader);
                        }while(reader.TryReadFieldHeader(fieldnumber));
                        break;
                    }
                case 7:
                    param1 = reader.ReadString();
                    break;
                case 8:
                    param2 = reader.ReadString();
                    break;
                case 9:
                    param3 = reader.ReadString();
                    break;
                case 10:
                    param4 = reader.ReadString();
                    break;
                case 11:
                    param5 = reader.ReadString();
                    break;
                case 12:
                    sendtime = reader.ReadInt32();
                    break;
                case 13:
                    readtime = reader.ReadInt32();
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
        /// Fields go out in number order. Ints are skipped at 0, strings at the empty string, and
        /// the attachment list writes nothing when empty; extend is not written.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if((int)uid != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.uid, writer);
            }
            if ((int)playerid != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.playerid, writer);
            }
            if ((int)isread != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.isread, writer);
            }
            if ((int)isgetattach != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.isgetattach, writer);
            }
            if ((int)mailid != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.mailid, writer);
            }
            // A null list is skipped rather than iterated. An empty list writes no field 6, so a
            // reader sees the field as absent and leaves its own list as it was.
            if (this.attachs != null)
            {
                foreach (game_common.net_msg.MailAttach i in this.attachs)
                {
                    // Each element gets its own field-6 header with the length-delimited wire
                    // type, matching the per-element loop in the readers.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                    // EndSubItem closes the length-delimited element that StartSubItem opened
                    // around i.Write.
                    var st = ProtoBuf.ProtoWriter.StartSubItem(i, writer);
                    i.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(st, writer);
                }
            }
            if ((string)param1 != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.param1, writer);
            }
            if ((string)param2 != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.param2, writer);
            }
            if ((string)param3 != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.param3, writer);
            }
            if ((string)param4 != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.param4, writer);
            }
            if ((string)param5 != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.param5, writer);
            }
            // sendtime and readtime are written as varints and omitted at 0, like the other ints.
            if ((int)sendtime != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.sendtime, writer);
            }
            if ((int)readtime != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.readtime, writer);
            }
        }
    }

    /// <summary>
    /// Holds MailStruct values in a SyncMap keyed by an int read from each entry, plus the
    /// mailautoid field.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"MailRecord")]
    public class MailRecord : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend = null;
        /// <summary>
        /// The map is read and written as one length-delimited field 1; Read supplies the key and
        /// value decoding as callbacks.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mails", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(string))]
        public SyncMap mails;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mailautoid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int mailautoid;
        public MailRecord()
        {
            this.MsgId = 1015932183u;
        }


        /// <summary>
        /// Reads field 1 into the SyncMap through key and value callbacks built on each call, and
        /// reads field 2 as an int; unknown fields go to extend.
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
                {
                        // Bounds the reader to the map's bytes; EndSubItem after mails.Read
                        // returns to the outer message.
                        var st = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // An existing map is reused, not replaced, so a second Read goes into the
                        // same SyncMap instance.
                        if (this.mails == null)
                        {
                            this.mails = new SyncMap();
                        }
                        // Key decoder: skips one field header, then reads the key as an Int32.
                        var readKeyFun = new READKEY((ProtoBuf.ProtoReader subReader) =>
                        {
                            subReader.ReadFieldHeader();
                            return subReader.ReadInt32();
                        });
                        // Value decoder: receives the map's storage as object, plus the decoded
                        // key and the reader.
                        var readValueFun = new READVALUE((object map, object key, ProtoBuf.ProtoReader subReader) =>
                        {
                            System.Collections.Generic.Dictionary<object, object> tmpMap = (map as System.Collections.Generic.Dictionary<object, object>);
                            // A missing key is first inserted as null, so the indexer read below
                            // doesn't throw KeyNotFoundException.
                            if (!tmpMap.ContainsKey(key))
                            {
                                tmpMap[key] = null;
                            }
                            // If the key already held a MailStruct, that instance is decoded into
                            // in place, and its fields absent from this entry keep their old
                            // values.
                            var value = tmpMap[key] as game_common.net_msg.MailStruct;
                            // The value sits under its own field header and is length-delimited,
                            // hence the header read and StartSubItem before decoding.
                            subReader.ReadFieldHeader();
                            var st1 = ProtoBuf.ProtoReader.StartSubItem(subReader);
                            if (value == null)
                            {
                                value = new game_common.net_msg.MailStruct();
                            }
                            // Uses plain Read, so no update flags are recorded and the value's
                            // extend is reset.
                            value.Read(subReader);
                            // Storing back covers the new-object case; for a reused value it
                            // reassigns the same reference.
                            tmpMap[key] = value;
                            ProtoBuf.ProtoReader.EndSubItem(st1, subReader);
                        });
                        // Both callbacks are installed on the map before mails.Read, on every read
                        // of field 1.
                        this.mails.SetReadKeyFun(readKeyFun);
                        this.mails.SetReadValueFun(readValueFun);
                        this.mails.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(st, reader);
                        break;
                    }
                case 2:
                    mailautoid = reader.ReadInt32();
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
        /// Writes the map, if any, as one length-delimited field 1, then mailautoid when non-zero;
        /// extend is not written.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if(this.mails != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                var st = ProtoBuf.ProtoWriter.StartSubItem(this.mails, writer);
                // The entry encoding comes from SyncMap.Write; no key or value writer is set here.
                this.mails.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(st, writer);
            }
            if ((int)mailautoid != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.mailautoid, writer);
            }
        }
    }

    /// <summary>
    /// Wraps a repeated list of MailStruct under field 1, decoded with plain Read, so no update
    /// flags are involved.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"SaveMailList")]
    public class SaveMailList : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend = null;
        [global::ProtoBuf.ProtoMember(1, Name=@"mails", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<game_common.net_msg.MailStruct> mails = new System.Collections.Generic.List<game_common.net_msg.MailStruct>{};

        public SaveMailList()
        {
            this.MsgId = 4155257660u;
        }


        /// <summary>
        /// Same run-collecting pattern as MailStruct's attachs: capture the field number, clear,
        /// then read each length-delimited MailStruct while the next header is still field 1.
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
                {
                        var fieldnumber = reader.FieldNumber;
                        mails.Clear();
                        do
                        {
                            var st = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // A new MailStruct per entry, read with plain Read, so each one starts
                            // with extend reset and its own attachs list.
                            var mod=new game_common.net_msg.MailStruct();
                            mod.Read(reader);
                            mails.Add(mod);
                            ProtoBuf.ProtoReader.EndSubItem(st, reader);
                        }while(reader.TryReadFieldHeader(fieldnumber));
                        break;
                    }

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
        /// Each MailStruct is written as its own field-1 sub-item; an empty or null list writes
        /// nothing.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.mails != null)
            {
                foreach (game_common.net_msg.MailStruct i in this.mails)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    var st = ProtoBuf.ProtoWriter.StartSubItem(i, writer);
                    i.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(st, writer);
                }
            }
        }
    }
}
