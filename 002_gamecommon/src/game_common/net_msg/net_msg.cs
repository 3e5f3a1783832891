/*
 * Defines protobuf messages for moving, selling, renaming and resolving bag and depot items, each
 * paired with a static helper that copies or merges one instance into another. Every message's
 * Read loops over field headers until the reader reports the end, assigns known field numbers to
 * public fields and hands any other number to LuaProtoUtility, which fills a Lua table stored in
 * extend. Write emits only fields that differ from their default, in field-number order, so a
 * value written by Write reads back through the matching case in Read. In the helpers, Copy
 * assigns every field, while Merge assigns only non-zero or non-empty scalars and always replaces
 * list contents. Neither Copy nor Merge touches extend or MsgId.
 */
using System.Collections.Generic;
using ProtoBuf;
using System;
using System.ComponentModel;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
	#region MsgDepToBag
	/// <summary>
	/// Carries one int, index, as field 1.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgDepToBag")]
    public class MsgDepToBag : Msg
	{
        /// <summary>
        /// Stays null unless Read meets a field number outside its switch; it then holds those
        /// fields as a Lua table. Write never emits it, so such fields are not written back out.
        /// </summary>
        public XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int index;
		public MsgDepToBag()
		{
            // MsgId is passed to LuaProtoUtility when unknown fields are decoded, so it must stay
            // fixed per class.
            MsgId = 938712391u;
		}
		/// <summary>
		/// extend is reset first so a reused instance does not keep unknown fields from an earlier
		/// decode; known fields are not reset, so a field absent from the input keeps whatever
		/// value the instance already had.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
            extend = null;
			while (true)
			{
				// ReadFieldHeader returns 0 at the end of the message, or at the end of the
				// current sub-item when this Read runs nested, which ends the loop.
				int fieldNumber = reader.ReadFieldHeader();
				if (fieldNumber <= 0)
					break;
                switch (fieldNumber)
                {
                    case 1: index = reader.ReadInt32(); break;
                    default:
                        // After ReadFieldHeader the field's value has to be consumed before the
                        // next header can be read, so unknown fields are passed to ReadFieldItem
                        // with their number rather than ignored.
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        // The table is created on the first unknown field only and reused for any
                        // later ones in the same Read.
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                        break;
                }
			}
		}
		
		/// <summary>
		/// Zero is the default and is omitted. Example: index = 5 writes header (1, Variant) then
		/// 5; index = 0 writes nothing, and reading that empty message into a fresh instance gives
		/// index = 0 again.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (index != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(index, writer);
			}
		}
	}

	#endregion
	#region MsgExpandDepSize
	/// <summary>
	/// Has no fields of its own.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgExpandDepSize")]
    public class MsgExpandDepSize : Msg
	{
        public XLua.LuaTable extend;
        public MsgExpandDepSize()
		{
			MsgId = 4075693902u;
		}
		/// <summary>
		/// Consumes nothing from the reader and leaves extend as it is.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
		}
		
		/// <summary>
		/// Writes nothing, so the encoded message is empty.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		}
	}

	#endregion
	#region MsgItemInfo
	/// <summary>
	/// One item entry with ints itemid and quality as varints and doubles num, rate and fight_rate
	/// as 8-byte fixed values; it is also the element type nested in MsgAddItemRep.items.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgItemInfo")]
    public class MsgItemInfo : Msg
	{
        public XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"itemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int itemid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(double))]
		public double num;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int quality;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(double))]
		public double rate;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"fight_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(double))]
		public double fight_rate;
		public MsgItemInfo()
		{
			MsgId = 1742800800u;
		}
		public override void Read(ProtoBuf.ProtoReader reader)
		{
            // Cleared for the same reason as in the other messages: a reused instance must not
            // carry old unknown fields.
            extend = null;
			while (true)
			{
				int fieldNumber = reader.ReadFieldHeader();
				if (fieldNumber <= 0)
					break;
				switch (fieldNumber)
				{
                    case 1: itemid = reader.ReadInt32(); break;
                    // ReadDouble reads the 8-byte Fixed64 value that Write emits for fields 2, 4
                    // and 5.
                    case 2: num = reader.ReadDouble(); break;
                    case 3: quality = reader.ReadInt32(); break;
                    case 4: rate = reader.ReadDouble(); break;
                    case 5: fight_rate = reader.ReadDouble(); break;
                    default:
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                        break;
				}
			}
		}
		
		/// <summary>
		/// Fields go out in number order 1 to 5, each skipped when equal to zero.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (itemid != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(itemid, writer);
			}
			// The double comparison treats both 0.0 and -0.0 as equal to zero, so neither is
			// written, while NaN compares unequal and is written.
			if (num != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed64, writer);
				ProtoBuf.ProtoWriter.WriteDouble(num, writer);
			}
			if (quality != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(quality, writer);
			}
			if (rate != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed64, writer);
				ProtoBuf.ProtoWriter.WriteDouble(rate, writer);
			}
			if (fight_rate != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed64, writer);
				ProtoBuf.ProtoWriter.WriteDouble(fight_rate, writer);
			}
		}
	}

	#endregion
	#region MsgSellItem
	/// <summary>
	/// Four int fields, all varint-encoded and all omitted when zero.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgSellItem")]
    public class MsgSellItem : Msg
	{
        public XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"itemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int itemid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int index;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int num;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int result;
		public MsgSellItem()
		{
			MsgId = 2244923656u;
		}
		public override void Read(ProtoBuf.ProtoReader reader)
		{
            // Known fields are not reset here; only extend is.
            extend = null;
			while (true)
			{
				int fieldNumber = reader.ReadFieldHeader();
				if (fieldNumber <= 0)
					break;
				switch (fieldNumber)
				{
                    case 1: itemid = reader.ReadInt32(); break;
                    case 2: index = reader.ReadInt32(); break;
                    case 3: num = reader.ReadInt32(); break;
                    case 4: result = reader.ReadInt32(); break;
                    default:
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                        break;
				}
			}
		}
		
		/// <summary>
		/// Example: itemid = 10, index = 0, num = 2, result = 0 writes only field 1 (10) and field
		/// 3 (2).
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (itemid != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(itemid, writer);
			}
			if (index != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(index, writer);
			}
			if (num != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(num, writer);
			}
			if (result != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(result, writer);
			}
		}
	}

	#endregion
	#region MsgAddItemRep
	/// <summary>
	/// Holds a repeated nested MsgItemInfo as field 1 plus two int fields.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgAddItemRep")]
    public class MsgAddItemRep : Msg
	{
        public XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, Name = @"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<MsgItemInfo> items = new List<MsgItemInfo>();
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"notice_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int notice_type;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"log_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int log_type;
		public MsgAddItemRep()
		{
			MsgId = 1174174142u;
		}
		public override void Read(ProtoBuf.ProtoReader reader)
		{
            extend = null;
			while (true)
			{
				int fieldNumber = reader.ReadFieldHeader();
				if (fieldNumber <= 0)
					break;
				switch (fieldNumber)
				{
					case 1:
						// The current field number is saved so TryReadFieldHeader can keep
						// consuming consecutive entries that carry the same number.
						int key = reader.FieldNumber;
						// The list is cleared each time case 1 is entered. Example: entries
						// arriving as field 1, 1, 2, 1 leave one item, because field 2 ends the
						// first run and the later field 1 starts a new run with a fresh Clear.
						items.Clear();
						do
						{
							// StartSubItem limits the reader to this entry's length prefix, so the
							// nested Read's loop stops at the entry's end instead of running into
							// the outer message.
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
							// Each entry gets its own instance; its Read resets only that
							// instance's extend.
							MsgItemInfo msgItemInfo = new MsgItemInfo();
							msgItemInfo.Read(reader);
							items.Add(msgItemInfo);
							// Must pair with StartSubItem to restore the outer message's limit
							// before the next header is read.
							ProtoBuf.ProtoReader.EndSubItem(token, reader);
						} while (reader.TryReadFieldHeader(key));
						break;
					case 2: notice_type = reader.ReadInt32(); break;
					case 3: log_type = reader.ReadInt32(); break;
                    default:
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                        break;
				}
			}
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			// An empty list writes no field 1 at all, which Read handles by leaving items as it
			// was.
			if (items != null)
			{
                var items = this.items;
				foreach (var msg in items)
				{
					// Each item is written as its own length-delimited field 1 entry, which
					// matches the do-while in Read.
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
					// StartSubItem and EndSubItem wrap the nested Write so the item's bytes get a
					// length prefix.
					ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(msg, writer);
					msg.Write(writer);
					ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
				}
			}
			if (notice_type != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(notice_type, writer);
			}
			if (log_type != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(log_type, writer);
			}
		}
	}

	#endregion
	#region MsgResponseAddItemIndex
	/// <summary>
	/// Holds a repeated int as field 1.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgResponseAddItemIndex")]
    public class MsgResponseAddItemIndex : Msg
	{
        public XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, Name = @"indexlist", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> indexlist = new List<int>();
		public MsgResponseAddItemIndex()
		{
			MsgId = 1181141586u;
		}
		public override void Read(ProtoBuf.ProtoReader reader)
		{
            extend = null;
			while (true)
			{
				int fieldNumber = reader.ReadFieldHeader();
				if (fieldNumber <= 0)
					break;
                switch (fieldNumber)
                {
                    case 1:
                        // Both encodings of a repeated int are accepted: packed, where one
                        // length-delimited block holds all varints, and unpacked, where each value
                        // has its own header.
                        if (reader.WireType == ProtoBuf.WireType.String)
                        {
                            var subToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // HasSubValue stays true while bytes remain inside the packed block,
                            // so the loop reads exactly the block's values.
                            while (global::ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                                indexlist.Add(reader.ReadInt32());
                            global::ProtoBuf.ProtoReader.EndSubItem(subToken, reader);
                        }
                        else
                        {
                            // Unpacked form reads the value already announced by the header, then
                            // keeps going while the next header carries the same field number.
                            int fieldNo = reader.FieldNumber;
                            do indexlist.Add(reader.ReadInt32());
                            while (reader.TryReadFieldHeader(fieldNo));
                        }
                        break;
                    default:
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                        break;
                }
			}
		}
		
		/// <summary>
		/// Always writes the unpacked form, one header per element, and zero elements are written
		/// too. Example: [3, 0, 7] writes header 1, 3, header 1, 0, header 1, 7, which Read takes
		/// through its else branch.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (indexlist != null)
			{
                var indexlist = this.indexlist;
                foreach (int v in indexlist)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(v, writer);
				}			
			}
		}
	}

	#endregion
	#region MsgRenameRequest
	/// <summary>
	/// A string and two ints; the string defaults to empty rather than null.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgRenameRequest")]
    public class MsgRenameRequest : Msg
	{
        public XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"rename", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string rename = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int type;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int index;
		public MsgRenameRequest()
		{
			MsgId = 2933238321u;
		}
		public override void Read(ProtoBuf.ProtoReader reader)
		{
            extend = null;
			while (true)
			{
				int fieldNumber = reader.ReadFieldHeader();
				if (fieldNumber <= 0)
					break;
				switch (fieldNumber)
				{
                    // ReadString replaces the default with the decoded length-delimited string.
                    case 1: rename = reader.ReadString(); break;
                    case 2: type = reader.ReadInt32(); break;
                    case 3: index = reader.ReadInt32(); break;
                    default:
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                        break;
				}
			}
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			// String inequality compares by value, so any empty string is omitted, not only the
			// initial instance.
			if (rename != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(rename, writer);
			}
			if (type != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(type, writer);
			}
			if (index != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(index, writer);
			}
		}
	}

	#endregion
	#region MsgRenameResponse
	/// <summary>
	/// An int result and a string, with the same empty-string default rule as the request.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgRenameResponse")]
    public class MsgRenameResponse : Msg
	{
        public XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int result;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"rename", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string rename = "";
		public MsgRenameResponse()
		{
			MsgId = 260097841u;
		}
		public override void Read(ProtoBuf.ProtoReader reader)
		{
            // Only extend is reset; result and rename keep prior values if absent from the input.
            extend = null;
			while (true)
			{
				int fieldNumber = reader.ReadFieldHeader();
				if (fieldNumber <= 0)
					break;
				switch (fieldNumber)
				{
                    case 1: result = reader.ReadInt32(); break;
                    case 2: rename = reader.ReadString(); break;
                    default:
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                        break;
				}
			}
		}
		
		/// <summary>
		/// Example: result = 0, rename = "x" writes only field 2.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (result != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(result, writer);
			}
			if (rename != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(rename, writer);
			}
		}
	}

	#endregion
	#region MsgTempDepToBagRequest
	/// <summary>
	/// One int field, encoded the same way as in MsgDepToBag.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgTempDepToBagRequest")]
    public class MsgTempDepToBagRequest : Msg
	{
        public XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int index;
		public MsgTempDepToBagRequest()
		{
			MsgId = 14425333u;
		}
		public override void Read(ProtoBuf.ProtoReader reader)
		{
            extend = null;
			while (true)
			{
				int fieldNumber = reader.ReadFieldHeader();
				if (fieldNumber <= 0)
					break;
                switch (fieldNumber)
                {
                    case 1: index = reader.ReadInt32(); break;
                    default:
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                        break;
                }
			}
		}
		
		/// <summary>
		/// index = 0 produces an empty encoded message.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (index != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(index, writer);
			}
		}
	}

	#endregion
	#region MsgRequestItemResolved
	/// <summary>
	/// Two int fields, both omitted on write when zero.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgRequestItemResolved")]
    public class MsgRequestItemResolved : Msg
	{
        public XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int index;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int num;
		public MsgRequestItemResolved()
		{
			MsgId = 3336186345u;
		}
		public override void Read(ProtoBuf.ProtoReader reader)
		{
            extend = null;
			while (true)
			{
				int fieldNumber = reader.ReadFieldHeader();
				if (fieldNumber <= 0)
					break;
				switch (fieldNumber)
				{
                    case 1: index = reader.ReadInt32(); break;
                    case 2: num = reader.ReadInt32(); break;
                    default:
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                        break;
				}
			}
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (index != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(index, writer);
			}
			if (num != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(num, writer);
			}
		}
	}

	#endregion
	#region MsgBagFixResponse
	/// <summary>
	/// One int result, omitted on write when zero.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgBagFixResponse")]
    public class MsgBagFixResponse : Msg
	{
        public XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int result;
		public MsgBagFixResponse()
		{
			MsgId = 3487642706u;
		}
		public override void Read(ProtoBuf.ProtoReader reader)
		{
            extend = null;
			while (true)
			{
				int fieldNumber = reader.ReadFieldHeader();
				if (fieldNumber <= 0)
					break;
                switch (fieldNumber)
                {
                    case 1: result = reader.ReadInt32(); break;
                    default:
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                        break;
                }
			}
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (result != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(result, writer);
			}
		}
	}
	#endregion
	#region MsgBagItemUseHelper
	/// <summary>
	/// Copy and Merge differ only in how zero is treated. Example: dest {index 3, usetimes 2}, src
	/// {index 0, usetimes 5}: Merge gives index 3, usetimes 5; Copy gives index 0, usetimes 5.
	/// </summary>
	public class MsgBagItemUseHelper
	{
		public static void Copy(MsgBagItemUse dest, MsgBagItemUse src)
		{
			dest.index = src.index;
			dest.usetimes = src.usetimes;
			dest.itemid = src.itemid;
			dest.param1 = src.param1;
			dest.param2 = src.param2;
		}
		/// <summary>
		/// A zero in src never clears a non-zero value in dest, so Merge cannot reset a field to
		/// zero.
		/// </summary>
		public static void Merge(MsgBagItemUse dest, MsgBagItemUse src)
		{
			if(src.index != 0){
				dest.index = src.index;
			}
			if(src.usetimes != 0){
				dest.usetimes = src.usetimes;
			}
			if(src.itemid != 0){
				dest.itemid = src.itemid;
			}
			if(src.param1 != 0){
				dest.param1 = src.param1;
			}
			if(src.param2 != 0){
				dest.param2 = src.param2;
			}
		}
	}
	#endregion
	#region MsgItemUseSuccRepHelper
	/// <summary>
	/// Same Copy and Merge pattern over three fields.
	/// </summary>
	public class MsgItemUseSuccRepHelper
	{
		public static void Copy(MsgItemUseSuccRep dest, MsgItemUseSuccRep src)
		{
			dest.itemid = src.itemid;
			dest.result = src.result;
			dest.reason = src.reason;
		}
		public static void Merge(MsgItemUseSuccRep dest, MsgItemUseSuccRep src)
		{
			if(src.itemid != 0){
				dest.itemid = src.itemid;
			}
			if(src.result != 0){
				dest.result = src.result;
			}
			if(src.reason != 0){
				dest.reason = src.reason;
			}
		}
	}
	#endregion
	#region MsgBagFixHelper
	/// <summary>
	/// Both methods have empty bodies, so calling them changes nothing.
	/// </summary>
	public class MsgBagFixHelper
	{
		public static void Copy(MsgBagFix dest, MsgBagFix src)
		{
		}
		public static void Merge(MsgBagFix dest, MsgBagFix src)
		{
		}
	}
	#endregion
	#region MsgBagToDepHelper
	/// <summary>
	/// Copies or merges the single index field.
	/// </summary>
	public class MsgBagToDepHelper
	{
		public static void Copy(MsgBagToDep dest, MsgBagToDep src)
		{
			dest.index = src.index;
		}
		public static void Merge(MsgBagToDep dest, MsgBagToDep src)
		{
			if(src.index != 0){
				dest.index = src.index;
			}
		}
	}
	#endregion
	#region MsgBagRetHelper
	/// <summary>
	/// Same pattern over two fields.
	/// </summary>
	public class MsgBagRetHelper
	{
		public static void Copy(MsgBagRet dest, MsgBagRet src)
		{
			dest.msgid = src.msgid;
			dest.ret = src.ret;
		}
		public static void Merge(MsgBagRet dest, MsgBagRet src)
		{
			if(src.msgid != 0){
				dest.msgid = src.msgid;
			}
			if(src.ret != 0){
				dest.ret = src.ret;
			}
		}
	}
	#endregion
	#region MsgExpandBagSizeHelper
	/// <summary>
	/// Both methods have empty bodies.
	/// </summary>
	public class MsgExpandBagSizeHelper
	{
		public static void Copy(MsgExpandBagSize dest, MsgExpandBagSize src)
		{
		}
		public static void Merge(MsgExpandBagSize dest, MsgExpandBagSize src)
		{
		}
	}
	#endregion
	#region MsgItemComposeHelper
	/// <summary>
	/// index is a collection that is replaced, not combined, in both Copy and Merge; dest.index
	/// must already exist.
	/// </summary>
	public class MsgItemComposeHelper
	{
		public static void Copy(MsgItemCompose dest, MsgItemCompose src)
		{
			dest.index.Clear();
			foreach(var v in src.index){
				dest.index.Add(v);
			}
			dest.itemid = src.itemid;
			dest.num = src.num;
		}
		public static void Merge(MsgItemCompose dest, MsgItemCompose src)
		{
			// The list is cleared even in Merge, so a src with an empty index empties dest.index.
			dest.index.Clear();
			foreach(var v in src.index){
				dest.index.Add(v);
			}
			if(src.itemid != 0){
				dest.itemid = src.itemid;
			}
			if(src.num != 0){
				dest.num = src.num;
			}
		}
	}
	#endregion
	#region MsgItemComposeResponseHelper
	/// <summary>
	/// Scalar result follows the usual rule; the index collection is always replaced.
	/// </summary>
	public class MsgItemComposeResponseHelper
	{
		public static void Copy(MsgItemComposeResponse dest, MsgItemComposeResponse src)
		{
			dest.result = src.result;
			dest.index.Clear();
			foreach(var v in src.index){
				dest.index.Add(v);
			}
		}
		public static void Merge(MsgItemComposeResponse dest, MsgItemComposeResponse src)
		{
			if(src.result != 0){
				dest.result = src.result;
			}
			// As in Copy, dest.index ends up holding exactly src's elements in src's order.
			dest.index.Clear();
			foreach(var v in src.index){
				dest.index.Add(v);
			}
		}
	}
	#endregion
	#region MsgDepFixHelper
	/// <summary>
	/// Both methods have empty bodies.
	/// </summary>
	public class MsgDepFixHelper
	{
		public static void Copy(MsgDepFix dest, MsgDepFix src)
		{
		}
		public static void Merge(MsgDepFix dest, MsgDepFix src)
		{
		}
	}
	#endregion
	#region MsgDepToBagHelper
	/// <summary>
	/// Copies or merges the single index field.
	/// </summary>
	public class MsgDepToBagHelper
	{
		public static void Copy(MsgDepToBag dest, MsgDepToBag src)
		{
			dest.index = src.index;
		}
		public static void Merge(MsgDepToBag dest, MsgDepToBag src)
		{
			if(src.index != 0){
				dest.index = src.index;
			}
		}
	}
	#endregion
	#region MsgExpandDepSizeHelper
	/// <summary>
	/// Both methods have empty bodies, matching a message with no fields.
	/// </summary>
	public class MsgExpandDepSizeHelper
	{
		public static void Copy(MsgExpandDepSize dest, MsgExpandDepSize src)
		{
		}
		public static void Merge(MsgExpandDepSize dest, MsgExpandDepSize src)
		{
		}
	}
	#endregion
	#region MsgItemInfoHelper
	/// <summary>
	/// The double fields use the same != 0 test as Write, so Merge skips 0.0 and -0.0 but copies
	/// NaN.
	/// </summary>
	public class MsgItemInfoHelper
	{
		public static void Copy(MsgItemInfo dest, MsgItemInfo src)
		{
			dest.itemid = src.itemid;
			dest.num = src.num;
			dest.quality = src.quality;
			dest.rate = src.rate;
			dest.fight_rate = src.fight_rate;
		}
		public static void Merge(MsgItemInfo dest, MsgItemInfo src)
		{
			if(src.itemid != 0){
				dest.itemid = src.itemid;
			}
			if(src.num != 0){
				dest.num = src.num;
			}
			if(src.quality != 0){
				dest.quality = src.quality;
			}
			if(src.rate != 0){
				dest.rate = src.rate;
			}
			if(src.fight_rate != 0){
				dest.fight_rate = src.fight_rate;
			}
		}
	}
	#endregion
	#region MsgSellItemHelper
	public class MsgSellItemHelper
	{
		public static void Copy(MsgSellItem dest, MsgSellItem src)
		{
			dest.itemid = src.itemid;
			dest.index = src.index;
			dest.num = src.num;
			dest.result = src.result;
		}
		public static void Merge(MsgSellItem dest, MsgSellItem src)
		{
			if(src.itemid != 0){
				dest.itemid = src.itemid;
			}
			if(src.index != 0){
				dest.index = src.index;
			}
			if(src.num != 0){
				dest.num = src.num;
			}
			if(src.result != 0){
				dest.result = src.result;
			}
		}
	}
	#endregion
	#region MsgAddItemRepHelper
	/// <summary>
	/// Each source item is copied into a new MsgItemInfo, so dest and src end up with separate item
	/// objects and a later edit to one list's items does not show in the other; the items' extend
	/// tables are not copied.
	/// </summary>
	public class MsgAddItemRepHelper
	{
		public static void Copy(MsgAddItemRep dest, MsgAddItemRep src)
		{
			dest.items.Clear();
			foreach (MsgItemInfo i in src.items)
			{
				MsgItemInfo _items = new MsgItemInfo();
				MsgItemInfoHelper.Copy(_items, i);
				dest.items.Add(_items);
			}
			dest.notice_type = src.notice_type;
			dest.log_type = src.log_type;
		}
		public static void Merge(MsgAddItemRep dest, MsgAddItemRep src)
		{
			// Merge also clears and refills the list, so src.items always wins even when it is
			// empty.
			dest.items.Clear();
			foreach (MsgItemInfo i in src.items)
			{
				MsgItemInfo _items = new MsgItemInfo();
				MsgItemInfoHelper.Copy(_items, i);
				dest.items.Add(_items);
			}
			if(src.notice_type != 0){
				dest.notice_type = src.notice_type;
			}
			if(src.log_type != 0){
				dest.log_type = src.log_type;
			}
		}
	}
	#endregion
	#region MsgResponseAddItemIndexHelper
	/// <summary>
	/// Copy and Merge both replace indexlist with src's values in order; they are identical.
	/// </summary>
	public class MsgResponseAddItemIndexHelper
	{
		public static void Copy(MsgResponseAddItemIndex dest, MsgResponseAddItemIndex src)
		{
			dest.indexlist.Clear();
			foreach(var v in src.indexlist){
				dest.indexlist.Add(v);
			}
		}
		public static void Merge(MsgResponseAddItemIndex dest, MsgResponseAddItemIndex src)
		{
			dest.indexlist.Clear();
			foreach(var v in src.indexlist){
				dest.indexlist.Add(v);
			}
		}
	}
	#endregion
	#region MsgRenameRequestHelper
	/// <summary>
	/// Merge treats an empty rename as "not set", the same value Write omits.
	/// </summary>
	public class MsgRenameRequestHelper
	{
		public static void Copy(MsgRenameRequest dest, MsgRenameRequest src)
		{
			dest.rename = src.rename;
			dest.type = src.type;
			dest.index = src.index;
		}
		public static void Merge(MsgRenameRequest dest, MsgRenameRequest src)
		{
			if(src.rename != ""){
				dest.rename = src.rename;
			}
			if(src.type != 0){
				dest.type = src.type;
			}
			if(src.index != 0){
				dest.index = src.index;
			}
		}
	}
	#endregion
}
