/*
 * Declares protobuf-net messages for using, composing and moving bag items, each with Read and
 * Write methods that follow one pattern. Read loops over field headers until zero, stores known
 * field numbers and sends any other number into a Lua table in extend, created only on first need.
 * Write emits only non-default fields, in a fixed order. Two messages carry a repeated int list
 * that Read accepts packed or unpacked and Write always emits unpacked. Three messages have no
 * fields and empty Read and Write bodies, so their MsgId alone is the content.
 */
using System;
using XLua;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace game_common.net_msg
{
    /// <summary>
    /// Five int fields numbered 1 to 5; an all-zero instance serializes to an empty body, and a
    /// field the sender leaves at 0 cannot be told apart from one it omitted.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgBagItemUse")]
    public class MsgBagItemUse : global::ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Lua table of values for undeclared field numbers, filled only by Read; null after a Read
        /// that met none, and never written out.
        /// </summary>
        public LuaTable extend;
        public MsgBagItemUse(){MsgId = 0x1ED9C7A8u;}
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int index;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"usetimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int usetimes;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"itemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int itemid;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"param1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int param1;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"param2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int param2;
        /// <summary>
        /// Fields missing from the input keep whatever this instance already held; only extend is
        /// reset.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    this.index = reader.ReadInt32();
                    break;
                case 2:
                    this.usetimes = reader.ReadInt32();
                    break;
                case 3:
                    this.itemid = reader.ReadInt32();
                    break;
                case 4:
                    this.param1 = reader.ReadInt32();
                    break;
                case 5:
                    this.param2 = reader.ReadInt32();
                    break;
                // ReadFieldItem receives the field number and this message's MsgId and must
                // consume the value, or the next ReadFieldHeader would start in the middle of it.
                default:
                    LuaEnv l = LuaManager.Instance.LuaEnv;
                    if(this.extend == null) this.extend = LuaProtoUtility.CreateLuaTable(l.L, l.translator, MsgId);
                    LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, this.extend, MsgId, fieldNumber);
                    break;
            }
        }

        /// <summary>
        /// Writes fields in number order and skips zeros: index 3, usetimes 1, itemid 0, param1 0,
        /// param2 -1 writes fields 1, 2 and 5, and the -1 takes ten bytes as a plain varint.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (this.index != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.index, writer);
            }
            if (this.usetimes != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.usetimes, writer);
            }
            if (this.itemid != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.itemid, writer);
            }
            if (this.param1 != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.param1, writer);
            }
            if (this.param2 != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.param2, writer);
            }
        }
    }
    /// <summary>
    /// Three int fields read and written like MsgBagItemUse's; a result of 0 is not sent and reads
    /// back as 0 on a fresh instance.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgItemUseSuccRep")]
    public class MsgItemUseSuccRep : global::ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        public MsgItemUseSuccRep(){MsgId = 0x33AD4622u;}
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int itemid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int result;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int reason;
        /// <summary>
        /// Unlisted field numbers fall to the default branch, so a sender adding fields does not
        /// break this reader.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    this.itemid = reader.ReadInt32();
                    break;
                case 2:
                    this.result = reader.ReadInt32();
                    break;
                case 3:
                    this.reason = reader.ReadInt32();
                    break;
                default:
                    LuaEnv l = LuaManager.Instance.LuaEnv;
                    if(this.extend == null) this.extend = LuaProtoUtility.CreateLuaTable(l.L, l.translator, MsgId);
                    LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, this.extend, MsgId, fieldNumber);
                    break;
            }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (this.itemid != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.itemid, writer);
            }
            if (this.result != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
            }
            if (this.reason != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.reason, writer);
            }
        }
    }
    /// <summary>
    /// Carries no fields: Read consumes nothing and does not reset extend, and Write emits an empty
    /// body, so MsgId alone tells this message apart.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgBagFix")]
    public class MsgBagFix : global::ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        public MsgBagFix(){MsgId = 0x16ED5F65u;}
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
        }
    }
    /// <summary>
    /// A single index field; index 0 produces an empty body.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgBagToDep")]
    public class MsgBagToDep : global::ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        public MsgBagToDep(){MsgId = 0xF832BE81u;}
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int index;
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    this.index = reader.ReadInt32();
                    break;
                default:
                    LuaEnv l = LuaManager.Instance.LuaEnv;
                    if(this.extend == null) this.extend = LuaProtoUtility.CreateLuaTable(l.L, l.translator, MsgId);
                    LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, this.extend, MsgId, fieldNumber);
                    break;
            }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (this.index != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.index, writer);
            }
        }
    }
    /// <summary>
    /// Declares field 2 before field 1 and writes them in that order; the read switch matches by
    /// number, so either order on the wire is accepted.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgBagRet")]
    public class MsgBagRet : global::ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        public MsgBagRet(){MsgId = 0xA8C157EEu;}
		/// <summary>
		/// Both fields are uint and use ReadUInt32/WriteUInt32, so values above int.MaxValue
		/// round-trip unchanged.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"msgid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint msgid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint ret;
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 2:
                    this.msgid = reader.ReadUInt32();
                    break;
                case 1:
                    this.ret = reader.ReadUInt32();
                    break;
                default:
                    LuaEnv l = LuaManager.Instance.LuaEnv;
                    if(this.extend == null) this.extend = LuaProtoUtility.CreateLuaTable(l.L, l.translator, MsgId);
                    LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, this.extend, MsgId, fieldNumber);
                    break;
            }
        }

        /// <summary>
        /// msgid goes out before ret; a zero in either is omitted, and an instance with both zero
        /// writes an empty body.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (this.msgid != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(this.msgid, writer);
            }
            if (this.ret != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(this.ret, writer);
            }
        }
    }
    /// <summary>
    /// Fieldless like MsgBagFix: empty Read and Write, with MsgId as the only content.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgExpandBagSize")]
    public class MsgExpandBagSize : global::ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        public MsgExpandBagSize(){MsgId = 0xD86F1BF0u;}
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
        }
    }
    /// <summary>
    /// Combines a repeated index list with an itemid and a num.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgItemCompose")]
    public class MsgItemCompose : global::ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        public MsgItemCompose(){MsgId = 0xD4B209F0u;}
		/// <summary>
		/// Created at construction so Read can Add directly; Read appends without clearing, so two
		/// Reads into one instance concatenate both lists.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> index = new List<int>();
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"itemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int itemid;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int num;
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    // A wire type other than String means unpacked elements, each with its own
                    // header. With 4, 7, 9 sent unpacked, the outer loop reads the first header,
                    // Add stores 4, TryReadFieldHeader consumes the next two field 1 headers for 7
                    // and 9, then returns false on another field number and leaves that header to
                    // the outer loop.
                    if (reader.WireType != global::ProtoBuf.WireType.String)
                    {
                        int repeatedField = reader.FieldNumber;
                        do
                        {
                            this.index.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(repeatedField));
                    }
                    else
                    {
                        // String wire type means a packed run: one length-delimited body of
                        // back-to-back varints, read until HasSubValue reports it exhausted, then
                        // EndSubItem returns to the outer message.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                            this.index.Add(reader.ReadInt32());
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 2:
                    this.itemid = reader.ReadInt32();
                    break;
                case 3:
                    this.num = reader.ReadInt32();
                    break;
                default:
                    LuaEnv l = LuaManager.Instance.LuaEnv;
                    if(this.extend == null) this.extend = LuaProtoUtility.CreateLuaTable(l.L, l.translator, MsgId);
                    LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, this.extend, MsgId, fieldNumber);
                    break;
            }
        }

        /// <summary>
        /// The list is always written unpacked, one header per element in list order; an empty or
        /// null list writes nothing and reads back as an empty list.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (this.index != null)
            {
                foreach (int item in this.index)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(item, writer);
                }
            }
            // itemid and num follow the list and are skipped when zero, as in the other messages.
            if (this.itemid != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.itemid, writer);
            }
            if (this.num != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.num, writer);
            }
        }
    }
    /// <summary>
    /// Same list handling as MsgItemCompose, with the list in field 2 and result in field 1; a
    /// result of 0 is not sent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgItemComposeResponse")]
    public class MsgItemComposeResponse : global::ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        public MsgItemComposeResponse(){MsgId = 0x868953D3u;}
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int result;
		[global::ProtoBuf.ProtoMember(2, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> index = new List<int>();
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    this.result = reader.ReadInt32();
                    break;
                case 2:
                    // Accepts both encodings for field 2 exactly as MsgItemCompose does for field
                    // 1; the repeated-field number comes from the reader, so TryReadFieldHeader
                    // matches field 2 here.
                    if (reader.WireType != global::ProtoBuf.WireType.String)
                    {
                        int repeatedField = reader.FieldNumber;
                        do
                        {
                            this.index.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(repeatedField));
                    }
                    else
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                            this.index.Add(reader.ReadInt32());
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    LuaEnv l = LuaManager.Instance.LuaEnv;
                    if(this.extend == null) this.extend = LuaProtoUtility.CreateLuaTable(l.L, l.translator, MsgId);
                    LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, this.extend, MsgId, fieldNumber);
                    break;
            }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (this.result != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
            }
            // Written unpacked after result; elements keep their list order, and duplicates are
            // written as they stand.
            if (this.index != null)
            {
                foreach (int item in this.index)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(item, writer);
                }
            }
        }
    }
    /// <summary>
    /// Fieldless like MsgBagFix: Read consumes nothing, Write emits an empty body, and MsgId is the
    /// only content.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgDepFix")]
    public class MsgDepFix : global::ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        public MsgDepFix(){MsgId = 0xF8FA759Eu;}
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
        }
    }
}
