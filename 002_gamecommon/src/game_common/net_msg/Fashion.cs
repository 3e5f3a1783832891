/*
 * Holds a set of int selection ids, several int-keyed collections of per-item data, two HSV colour
 * values, exp and level, and converts them to and from protobuf wire format by hand rather than
 * through generated serializers. SyncReadFromStream applies an incoming message as an update: it
 * records the name of each field it reads in mUpdateFieldFlag and calls DispatchFieldUpdate once
 * after the whole message is consumed. Read fills the same fields but records no flags and
 * dispatches nothing. Both readers reuse any nested object or map already held, and both send
 * field numbers with no case of their own to a Lua table in extend through LuaProtoUtility. Write
 * emits the 18 declared fields in number order, leaving out zero ints and null references.
 */
namespace game_common.net_msg
{
	using ProtoBuf;
	using ProtoBuf.Net;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;

	/// <summary>
	/// The field numbers in the ProtoMember attributes have to match the case labels in both
	/// readers and the headers written in Write, so adding or renumbering a field means editing the
	/// attribute, both switch statements and Write by hand.
	/// </summary>
	[ProtoContract(Name = @"Fashion")]
	[Serializable]
	public class Fashion : SyncObject
	{
	    /// <summary>
	    /// This is not a ProtoMember. It is a Lua table created lazily from MsgId when a field
	    /// number outside 1 to 18 arrives, and then filled by LuaProtoUtility. Read sets it back to
	    /// null before reading, while SyncReadFromStream keeps it across calls.
	    /// </summary>
	    public XLua.LuaTable extend;
		/// <summary>
		/// TwosComplement ints travel as a plain varint, so a small positive value takes one or two
		/// bytes. A negative value such as -1 is sign-extended to 64 bits and costs ten bytes.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = @"using_fashion_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int using_fashion_id;
	
		/// <summary>
		/// Maps int keys to FashionData inside a SyncMap. It stays null until field 2 is read or a
		/// caller assigns it, and Write omits it while it is null.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name = @"fashionlist", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
	    public SyncMap fashionlist;
	
		/// <summary>
		/// This nested colour is read as a length-delimited sub-message. The update path calls its
		/// SyncReadFromStream and the full path calls its Read.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name = @"hair", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
	    public ColorHSV hair;

		/// <summary>
		/// Handled the same way as hair, under field 4.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name = @"ornament", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
	    public ColorHSV ornament;

		/// <summary>
		/// Like every int field here, this is written only when it is non-zero.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name = @"exp", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int exp;
	
		[ProtoMember(6, IsRequired = false, Name = @"lv", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int lv;

		/// <summary>
		/// Maps int keys to WeaponFashionData. It is read and written with the same framing as
		/// fashionlist.
		/// </summary>
		[ProtoMember(7, IsRequired = false, Name = @"weaponfashions", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
	    public SyncMap weaponfashions;
	
		/// <summary>
		/// A value of 0 is never written, so on the wire 0 cannot be told apart from a field that
		/// was not sent.
		/// </summary>
		[ProtoMember(8, IsRequired = false, Name = @"using_weapon_fashion_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int using_weapon_fashion_id;
	
		[ProtoMember(9, IsRequired = false, Name = @"using_weapon_color", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int using_weapon_color;
	
		/// <summary>
		/// Maps int keys to WingFashionData, under field 10.
		/// </summary>
		[ProtoMember(10, IsRequired = false, Name = @"wingfashions", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
	    public SyncMap wingfashions;
	
		[ProtoMember(11, IsRequired = false, Name = @"using_wing_fashion_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int using_wing_fashion_id;
	
		[ProtoMember(12, IsRequired = false, Name = @"using_wing_color", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int using_wing_color;
	
		/// <summary>
		/// Maps int keys to HeadFrameFashionData, under field 13.
		/// </summary>
		[ProtoMember(13, IsRequired = false, Name = @"headframefashions", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
	    public SyncMap headframefashions;

		[ProtoMember(14, IsRequired = false, Name = @"using_headframe", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int using_headframe;
	
		/// <summary>
		/// Maps int keys to ChatBubbleFashionData, under field 15.
		/// </summary>
		[ProtoMember(15, IsRequired = false, Name = @"chatbubblefashions", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
	    public SyncMap chatbubblefashions;
	
		[ProtoMember(16, IsRequired = false, Name = @"using_chatbubble", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int using_chatbubble;
	
		/// <summary>
		/// Maps int keys to HeadIconFashionData, under field 17. It is the last map field.
		/// </summary>
		[ProtoMember(17, IsRequired = false, Name = @"headiconfashions", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
	    public SyncMap headiconfashions;

		[ProtoMember(18, IsRequired = false, Name = @"using_headicon", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int using_headicon;
	
	    /// <summary>
	    /// Sets the message id on the inherited MsgId member. Both readers pass that id to
	    /// LuaProtoUtility when they build or fill the extend table, so changing it changes which
	    /// Lua layout unknown fields are read into.
	    /// </summary>
	    public Fashion()
	    {
	        this.MsgId = (uint)2925327082;
	    }
	
	    /// <summary>
	    /// Applies an incoming message as an update. Only the fields present in the stream change,
	    /// and each changed field's C# name is added to mUpdateFieldFlag before DispatchFieldUpdate
	    /// runs. The declared fields are not reset, so anything the message leaves out keeps its
	    /// current value.
	    /// </summary>
	    public override void SyncReadFromStream(ProtoBuf.ProtoReader reader)
	    {
	        int fieldNumber = 0;
	        // ReadFieldHeader returns 0 at the end of the current message or sub-item, and that
	        // ends the loop. Each pass must consume exactly one field's whole payload, or the next
	        // header would be read from the middle of a value.
	        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
	        {
	            switch (fieldNumber)
	            {
	                case 1:
	                    // Reading an int overwrites the previous value outright. If field 1
	                    // appears twice, the last occurrence wins, and the name is added to the
	                    // flag set each time.
	                    this.using_fashion_id = reader.ReadInt32();
	                    // The string is the C# field name and is kept in step with the declaration
	                    // by hand, so renaming the field means renaming this string too.
	                    this.mUpdateFieldFlag.Add("using_fashion_id");
	                    break;
	                case 2:
	
	                    // A map arrives as one length-delimited field. StartSubItem reads the
	                    // length and bounds the reader so that the map's Read stops at its end.
	                    // EndSubItem with the same token then restores the outer bound, and
	                    // leaving it out would make the outer loop continue inside the finished
	                    // sub-item.
	                    SubItemToken token_fashionlist = ProtoReader.StartSubItem(reader);
	
	                    // The map is created only when it is null, so an existing SyncMap and
	                    // whatever it already holds remain the target of this read.
	                    if (this.fashionlist == null)
	                    {
	                        this.fashionlist = new SyncMap();
	                    }
	                    // The key callback reads the key field's header without checking its
	                    // number and reads the key as an int32, so every map in this class is
	                    // treated as int-keyed.
	                    READKEY fashionlist_readKey = delegate(ProtoBuf.ProtoReader subReader)
	                    {
	                        subReader.ReadFieldHeader();
	                        return subReader.ReadInt32();
	                    };
	                    // The value callback gets the map's backing storage as an object and casts
	                    // it to a dictionary. It looks up the key that the key callback just
	                    // produced and fills the entry for it.
	                    READVALUE fashionlist_readValue = delegate(object map, object key, ProtoBuf.ProtoReader subReader)
	                    {
	                        Dictionary<object, object> d = map as Dictionary<object, object>;
	                        // Inserting a null placeholder makes the indexer read on the next line
	                        // work for a key that is new. If the value read throws, the
	                        // placeholder stays in the dictionary.
	                        if (!d.ContainsKey(key))
	                        {
	                            d[key] = null;
	                        }
	                        // The as cast yields null both for the placeholder and for an entry of
	                        // some other type. Either case falls through to creating a fresh
	                        // FashionData.
	                        FashionData data = d[key] as FashionData;
	                        // This consumes the header of the value field. As with the key, its
	                        // number is not checked.
	                        subReader.ReadFieldHeader();
	                        // The value is itself a length-delimited sub-message. This token
	                        // bounds FashionData.Read to it until EndSubItem.
	                        SubItemToken token = ProtoReader.StartSubItem(subReader);
	                        if (data == null)
	                        {
	                            data = new FashionData();
	                        }
	                        // When the key already had a FashionData, the read goes into that same
	                        // instance. Other holders of a reference to it therefore see the new
	                        // data.
	                        data.Read(subReader);
	                        // Storing the object back replaces the placeholder for a new key. For
	                        // an existing key it stores the same reference again.
	                        d[key] = data;
	                        ProtoReader.EndSubItem(token, subReader);
	                    };
	
	
	
	                    // Both callbacks are installed before the map's Read is called. The
	                    // delegates are rebuilt every time field 2 arrives.
	                    this.fashionlist.SetReadKeyFun(fashionlist_readKey);
	                    this.fashionlist.SetReadValueFun(fashionlist_readValue);
	                    this.fashionlist.Read(reader);
	                    ProtoReader.EndSubItem(token_fashionlist, reader);
	                    // The flag is added only after EndSubItem returns, so a map whose read
	                    // throws partway is not recorded as updated.
	                    this.mUpdateFieldFlag.Add("fashionlist");
	                    break;
	                case 3:
	
	                    // The colour is framed as a sub-message exactly like the maps, and the
	                    // existing ColorHSV is reused when there is one.
	                    SubItemToken token_hair = ProtoReader.StartSubItem(reader);
	                    if (this.hair == null)
	                    {
	                        this.hair = new ColorHSV();
	                    }
	
	                    // Uses the nested object's update reader here, whereas Read uses the
	                    // colour's Read.
	                    this.hair.SyncReadFromStream(reader);
	                    ProtoReader.EndSubItem(token_hair, reader);
	                    this.mUpdateFieldFlag.Add("hair");
	                    break;
	                case 4:
	
	                    SubItemToken token_ornament = ProtoReader.StartSubItem(reader);
	                    if (this.ornament == null)
	                    {
	                        this.ornament = new ColorHSV();
	                    }
	
	                    this.ornament.SyncReadFromStream(reader);
	                    ProtoReader.EndSubItem(token_ornament, reader);
	                    this.mUpdateFieldFlag.Add("ornament");
	                    break;
	                case 5:
	                    this.exp = reader.ReadInt32();
	                    this.mUpdateFieldFlag.Add("exp");
	                    break;
	                case 6:
	                    this.lv = reader.ReadInt32();
	                    this.mUpdateFieldFlag.Add("lv");
	                    break;
	                // Follows the same flow as field 2, but builds WeaponFashionData values.
	                case 7:
	
	                    SubItemToken token_weaponfashions = ProtoReader.StartSubItem(reader);
	
	                    if (this.weaponfashions == null)
	                    {
	                        this.weaponfashions = new SyncMap();
	                    }
	                    READKEY weaponfashions_readKey = delegate(ProtoBuf.ProtoReader subReader)
	                    {
	                        subReader.ReadFieldHeader();
	                        return subReader.ReadInt32();
	                    };
	                    READVALUE weaponfashions_readValue = delegate(object map, object key, ProtoBuf.ProtoReader subReader)
	                    {
	                        Dictionary<object, object> d = map as Dictionary<object, object>;
	                        if (!d.ContainsKey(key))
	                        {
	                            d[key] = null;
	                        }
	                        // A key that already holds an object of another type gets a new
	                        // WeaponFashionData instead.
	                        WeaponFashionData data = d[key] as WeaponFashionData;
	                        subReader.ReadFieldHeader();
	                        SubItemToken token = ProtoReader.StartSubItem(subReader);
	                        if (data == null)
	                        {
	                            data = new WeaponFashionData();
	                        }
	                        data.Read(subReader);
	                        d[key] = data;
	                        ProtoReader.EndSubItem(token, subReader);
	                    };
	
	
	
	                    this.weaponfashions.SetReadKeyFun(weaponfashions_readKey);
	                    this.weaponfashions.SetReadValueFun(weaponfashions_readValue);
	                    this.weaponfashions.Read(reader);
	                    ProtoReader.EndSubItem(token_weaponfashions, reader);
	                    // As with the other maps, the name is flagged once per arrival of field 7,
	                    // however many entries that arrival carried.
	                    this.mUpdateFieldFlag.Add("weaponfashions");
	                    break;
	                case 8:
	                    this.using_weapon_fashion_id = reader.ReadInt32();
	                    this.mUpdateFieldFlag.Add("using_weapon_fashion_id");
	                    break;
	                case 9:
	                    this.using_weapon_color = reader.ReadInt32();
	                    this.mUpdateFieldFlag.Add("using_weapon_color");
	                    break;
	                // Follows the same flow as field 2, with WingFashionData values.
	                case 10:
	
	                    SubItemToken token_wingfashions = ProtoReader.StartSubItem(reader);
	
	                    if (this.wingfashions == null)
	                    {
	                        this.wingfashions = new SyncMap();
	                    }
	                    READKEY wingfashions_readKey = delegate(ProtoBuf.ProtoReader subReader)
	                    {
	                        subReader.ReadFieldHeader();
	                        return subReader.ReadInt32();
	                    };
	                    READVALUE wingfashions_readValue = delegate(object map, object key, ProtoBuf.ProtoReader subReader)
	                    {
	                        Dictionary<object, object> d = map as Dictionary<object, object>;
	                        if (!d.ContainsKey(key))
	                        {
	                            d[key] = null;
	                        }
	                        // Existing wing entries are read into in place, and missing or
	                        // mistyped ones are replaced with a new instance.
	                        WingFashionData data = d[key] as WingFashionData;
	                        subReader.ReadFieldHeader();
	                        SubItemToken token = ProtoReader.StartSubItem(subReader);
	                        if (data == null)
	                        {
	                            data = new WingFashionData();
	                        }
	                        data.Read(subReader);
	                        d[key] = data;
	                        ProtoReader.EndSubItem(token, subReader);
	                    };
	
	
	
	                    this.wingfashions.SetReadKeyFun(wingfashions_readKey);
	                    this.wingfashions.SetReadValueFun(wingfashions_readValue);
	                    this.wingfashions.Read(reader);
	                    ProtoReader.EndSubItem(token_wingfashions, reader);
	                    this.mUpdateFieldFlag.Add("wingfashions");
	                    break;
	                case 11:
	                    this.using_wing_fashion_id = reader.ReadInt32();
	                    this.mUpdateFieldFlag.Add("using_wing_fashion_id");
	                    break;
	                case 12:
	                    this.using_wing_color = reader.ReadInt32();
	                    this.mUpdateFieldFlag.Add("using_wing_color");
	                    break;
	                // Follows the same flow as field 2, with HeadFrameFashionData values.
	                case 13:
	
	                    SubItemToken token_headframefashions = ProtoReader.StartSubItem(reader);
	
	                    if (this.headframefashions == null)
	                    {
	                        this.headframefashions = new SyncMap();
	                    }
	                    READKEY headframefashions_readKey = delegate(ProtoBuf.ProtoReader subReader)
	                    {
	                        subReader.ReadFieldHeader();
	                        return subReader.ReadInt32();
	                    };
	                    READVALUE headframefashions_readValue = delegate(object map, object key, ProtoBuf.ProtoReader subReader)
	                    {
	                        Dictionary<object, object> d = map as Dictionary<object, object>;
	                        if (!d.ContainsKey(key))
	                        {
	                            d[key] = null;
	                        }
	                        HeadFrameFashionData data = d[key] as HeadFrameFashionData;
	                        subReader.ReadFieldHeader();
	                        SubItemToken token = ProtoReader.StartSubItem(subReader);
	                        if (data == null)
	                        {
	                            data = new HeadFrameFashionData();
	                        }
	                        data.Read(subReader);
	                        d[key] = data;
	                        ProtoReader.EndSubItem(token, subReader);
	                    };
	
	
	
	                    this.headframefashions.SetReadKeyFun(headframefashions_readKey);
	                    this.headframefashions.SetReadValueFun(headframefashions_readValue);
	                    this.headframefashions.Read(reader);
	                    ProtoReader.EndSubItem(token_headframefashions, reader);
	                    // The flag is recorded after the sub-item closes, in the same order as the
	                    // other map cases.
	                    this.mUpdateFieldFlag.Add("headframefashions");
	                    break;
	                case 14:
	                    this.using_headframe = reader.ReadInt32();
	                    this.mUpdateFieldFlag.Add("using_headframe");
	                    break;
	                // Follows the same flow as field 2, with ChatBubbleFashionData values.
	                case 15:
	
	                    SubItemToken token_chatbubblefashions = ProtoReader.StartSubItem(reader);
	
	                    if (this.chatbubblefashions == null)
	                    {
	                        this.chatbubblefashions = new SyncMap();
	                    }
	                    READKEY chatbubblefashions_readKey = delegate(ProtoBuf.ProtoReader subReader)
	                    {
	                        subReader.ReadFieldHeader();
	                        return subReader.ReadInt32();
	                    };
	                    READVALUE chatbubblefashions_readValue = delegate(object map, object key, ProtoBuf.ProtoReader subReader)
	                    {
	                        Dictionary<object, object> d = map as Dictionary<object, object>;
	                        if (!d.ContainsKey(key))
	                        {
	                            d[key] = null;
	                        }
	                        ChatBubbleFashionData data = d[key] as ChatBubbleFashionData;
	                        subReader.ReadFieldHeader();
	                        SubItemToken token = ProtoReader.StartSubItem(subReader);
	                        if (data == null)
	                        {
	                            data = new ChatBubbleFashionData();
	                        }
	                        data.Read(subReader);
	                        d[key] = data;
	                        ProtoReader.EndSubItem(token, subReader);
	                    };
	
	
	
	                    this.chatbubblefashions.SetReadKeyFun(chatbubblefashions_readKey);
	                    this.chatbubblefashions.SetReadValueFun(chatbubblefashions_readValue);
	                    this.chatbubblefashions.Read(reader);
	                    ProtoReader.EndSubItem(token_chatbubblefashions, reader);
	                    // The string must match the chatbubblefashions declaration to stay in step
	                    // with it.
	                    this.mUpdateFieldFlag.Add("chatbubblefashions");
	                    break;
	                case 16:
	                    this.using_chatbubble = reader.ReadInt32();
	                    this.mUpdateFieldFlag.Add("using_chatbubble");
	                    break;
	                // The last map case, using HeadIconFashionData values.
	                case 17:
	
	                    SubItemToken token_headiconfashions = ProtoReader.StartSubItem(reader);
	
	                    if (this.headiconfashions == null)
	                    {
	                        this.headiconfashions = new SyncMap();
	                    }
	                    READKEY headiconfashions_readKey = delegate(ProtoBuf.ProtoReader subReader)
	                    {
	                        subReader.ReadFieldHeader();
	                        return subReader.ReadInt32();
	                    };
	                    READVALUE headiconfashions_readValue = delegate(object map, object key, ProtoBuf.ProtoReader subReader)
	                    {
	                        Dictionary<object, object> d = map as Dictionary<object, object>;
	                        if (!d.ContainsKey(key))
	                        {
	                            d[key] = null;
	                        }
	                        // The as cast again turns both the placeholder and a mistyped entry
	                        // into a freshly created HeadIconFashionData.
	                        HeadIconFashionData data = d[key] as HeadIconFashionData;
	                        subReader.ReadFieldHeader();
	                        SubItemToken token = ProtoReader.StartSubItem(subReader);
	                        if (data == null)
	                        {
	                            data = new HeadIconFashionData();
	                        }
	                        data.Read(subReader);
	                        d[key] = data;
	                        ProtoReader.EndSubItem(token, subReader);
	                    };
	
	
	
	                    this.headiconfashions.SetReadKeyFun(headiconfashions_readKey);
	                    this.headiconfashions.SetReadValueFun(headiconfashions_readValue);
	                    this.headiconfashions.Read(reader);
	                    ProtoReader.EndSubItem(token_headiconfashions, reader);
	                    this.mUpdateFieldFlag.Add("headiconfashions");
	                    break;
	                case 18:
	                    this.using_headicon = reader.ReadInt32();
	                    this.mUpdateFieldFlag.Add("using_headicon");
	                    break;
	                // Any field number without a case of its own, such as 19 or higher, is handed
	                // to Lua rather than skipped.
	                default:
	
	                   {
	                            // LuaManager.Instance and its LuaEnv must already exist by the
	                            // time an unknown field arrives in this path.
	                            XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
	                            // The table is created once per object and never cleared on this
	                            // path, so unknown fields from successive updates land in the same
	                            // table.
	                            if (extend == null)
	                            {
	                                extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
	                            }
	                            // Unlike ReadFieldItem in Read, this call receives
	                            // mUpdateFieldFlag, the same set that the C# cases add field names
	                            // to.
	                            LuaProtoUtility.SyncReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, fieldNumber, mUpdateFieldFlag);
	                    }
	                    break;
	            }
	        }
	        // This runs once after the loop rather than per field, so every field read from this
	        // message is flagged before dispatch.
	        this.DispatchFieldUpdate();
	    }




	    /// <summary>
	    /// Does the same field handling as SyncReadFromStream, except that it records no names,
	    /// calls no dispatch, and uses the nested colours' Read. Apart from extend nothing is
	    /// reset, so fields missing from the stream keep their current values.
	    /// </summary>
	    public override void Read(ProtoBuf.ProtoReader reader)
	    { 
	        // Drops any unknown fields stored by an earlier read, so extend reflects only the
	        // fields in this message. The declared fields get no such reset.
	        this.extend = null;
	        int fieldNumber = 0;
	        // The loop ends when ReadFieldHeader returns 0, just as in SyncReadFromStream.
	        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
	        {
	            switch (fieldNumber)
	            {
	                case 1:
	                    // No flag is recorded here, which is the main difference from case 1 of
	                    // the update path.
	                    this.using_fashion_id = reader.ReadInt32();
	                    break;
	                case 2:
	
	                    // The map is framed the same way as in the update path, and the existing
	                    // SyncMap is reused when one is present.
	                    SubItemToken token_fashionlist = ProtoReader.StartSubItem(reader);

	                    if (this.fashionlist == null)
	                    {
	                        this.fashionlist = new SyncMap();
	                    }
	                    READKEY fashionlist_readKey = delegate(ProtoBuf.ProtoReader subReader)
	                    {
	                        subReader.ReadFieldHeader();
	                        return subReader.ReadInt32();
	                    };
	                    // This is identical to the update path's value callback: existing entries
	                    // are read into in place, and a placeholder or mistyped entry gets a fresh
	                    // FashionData.
	                    READVALUE fashionlist_readValue = delegate(object map, object key, ProtoBuf.ProtoReader subReader)
	                    {
	                        Dictionary<object, object> d = map as Dictionary<object, object>;
	                        if (!d.ContainsKey(key))
	                        {
	                            d[key] = null;
	                        }
	                        FashionData data = d[key] as FashionData;
	                        subReader.ReadFieldHeader();
	                        SubItemToken token = ProtoReader.StartSubItem(subReader);
	                        if (data == null)
	                        {
	                            data = new FashionData();
	                        }
	                        data.Read(subReader); 
	                        d[key] = data;
	                        ProtoReader.EndSubItem(token, subReader);
	                    };



	                    // A new pair of delegates is installed on the map before every Read of
	                    // field 2.
	                    this.fashionlist.SetReadKeyFun(fashionlist_readKey);
	                    this.fashionlist.SetReadValueFun(fashionlist_readValue);
	                    this.fashionlist.Read(reader);
	                    ProtoReader.EndSubItem(token_fashionlist, reader);
	                    break;
	                case 3:
	
	                    SubItemToken token_hair = ProtoReader.StartSubItem(reader);
	                    if (this.hair == null)
	                    {
	                        this.hair = new ColorHSV(); 
	                    }

	                    // Calls the colour's Read rather than its update reader, matching this
	                    // path.
	                    this.hair.Read(reader);
	                    ProtoReader.EndSubItem(token_hair, reader);
	                    break;
	                case 4:
	
	                    SubItemToken token_ornament = ProtoReader.StartSubItem(reader);
	                    if (this.ornament == null)
	                    {
	                        this.ornament = new ColorHSV(); 
	                    }

	                    this.ornament.Read(reader);
	                    ProtoReader.EndSubItem(token_ornament, reader);
	                    break;
	                case 5:
	                    this.exp = reader.ReadInt32();
	                    break;
	                case 6:
	                    this.lv = reader.ReadInt32();
	                    break;
	                case 7:
	
	                    // Follows the same framing and reuse as field 2, with WeaponFashionData
	                    // values.
	                    SubItemToken token_weaponfashions = ProtoReader.StartSubItem(reader);

	                    if (this.weaponfashions == null)
	                    {
	                        this.weaponfashions = new SyncMap();
	                    }
	                    READKEY weaponfashions_readKey = delegate(ProtoBuf.ProtoReader subReader)
	                    {
	                        subReader.ReadFieldHeader();
	                        return subReader.ReadInt32();
	                    };
	                    READVALUE weaponfashions_readValue = delegate(object map, object key, ProtoBuf.ProtoReader subReader)
	                    {
	                        Dictionary<object, object> d = map as Dictionary<object, object>;
	                        if (!d.ContainsKey(key))
	                        {
	                            d[key] = null;
	                        }
	                        WeaponFashionData data = d[key] as WeaponFashionData;
	                        subReader.ReadFieldHeader();
	                        SubItemToken token = ProtoReader.StartSubItem(subReader);
	                        if (data == null)
	                        {
	                            data = new WeaponFashionData();
	                        }
	                        data.Read(subReader); 
	                        d[key] = data;
	                        ProtoReader.EndSubItem(token, subReader);
	                    };



	                    this.weaponfashions.SetReadKeyFun(weaponfashions_readKey);
	                    this.weaponfashions.SetReadValueFun(weaponfashions_readValue);
	                    this.weaponfashions.Read(reader);
	                    ProtoReader.EndSubItem(token_weaponfashions, reader);
	                    break;
	                case 8:
	                    this.using_weapon_fashion_id = reader.ReadInt32();
	                    break;
	                case 9:
	                    this.using_weapon_color = reader.ReadInt32();
	                    break;
	                case 10:
	
	                    // Follows the same framing and reuse as field 2, with WingFashionData
	                    // values.
	                    SubItemToken token_wingfashions = ProtoReader.StartSubItem(reader);

	                    if (this.wingfashions == null)
	                    {
	                        this.wingfashions = new SyncMap();
	                    }
	                    READKEY wingfashions_readKey = delegate(ProtoBuf.ProtoReader subReader)
	                    {
	                        subReader.ReadFieldHeader();
	                        return subReader.ReadInt32();
	                    };
	                    READVALUE wingfashions_readValue = delegate(object map, object key, ProtoBuf.ProtoReader subReader)
	                    {
	                        Dictionary<object, object> d = map as Dictionary<object, object>;
	                        if (!d.ContainsKey(key))
	                        {
	                            d[key] = null;
	                        }
	                        WingFashionData data = d[key] as WingFashionData;
	                        subReader.ReadFieldHeader();
	                        SubItemToken token = ProtoReader.StartSubItem(subReader);
	                        if (data == null)
	                        {
	                            data = new WingFashionData();
	                        }
	                        data.Read(subReader); 
	                        d[key] = data;
	                        ProtoReader.EndSubItem(token, subReader);
	                    };



	                    this.wingfashions.SetReadKeyFun(wingfashions_readKey);
	                    this.wingfashions.SetReadValueFun(wingfashions_readValue);
	                    this.wingfashions.Read(reader);
	                    ProtoReader.EndSubItem(token_wingfashions, reader);
	                    break;
	                case 11:
	                    this.using_wing_fashion_id = reader.ReadInt32();
	                    break;
	                case 12:
	                    this.using_wing_color = reader.ReadInt32();
	                    break;
	                case 13:
	
	                    // Follows the same framing and reuse as field 2, with HeadFrameFashionData
	                    // values.
	                    SubItemToken token_headframefashions = ProtoReader.StartSubItem(reader);

	                    if (this.headframefashions == null)
	                    {
	                        this.headframefashions = new SyncMap();
	                    }
	                    READKEY headframefashions_readKey = delegate(ProtoBuf.ProtoReader subReader)
	                    {
	                        subReader.ReadFieldHeader();
	                        return subReader.ReadInt32();
	                    };
	                    READVALUE headframefashions_readValue = delegate(object map, object key, ProtoBuf.ProtoReader subReader)
	                    {
	                        Dictionary<object, object> d = map as Dictionary<object, object>;
	                        if (!d.ContainsKey(key))
	                        {
	                            d[key] = null;
	                        }
	                        HeadFrameFashionData data = d[key] as HeadFrameFashionData;
	                        subReader.ReadFieldHeader();
	                        SubItemToken token = ProtoReader.StartSubItem(subReader);
	                        if (data == null)
	                        {
	                            data = new HeadFrameFashionData();
	                        }
	                        data.Read(subReader); 
	                        d[key] = data;
	                        ProtoReader.EndSubItem(token, subReader);
	                    };



	                    this.headframefashions.SetReadKeyFun(headframefashions_readKey);
	                    this.headframefashions.SetReadValueFun(headframefashions_readValue);
	                    this.headframefashions.Read(reader);
	                    ProtoReader.EndSubItem(token_headframefashions, reader);
	                    break;
	                case 14:
	                    this.using_headframe = reader.ReadInt32();
	                    break;
	                case 15:
	
	                    // Follows the same framing and reuse as field 2, with
	                    // ChatBubbleFashionData values.
	                    SubItemToken token_chatbubblefashions = ProtoReader.StartSubItem(reader);

	                    if (this.chatbubblefashions == null)
	                    {
	                        this.chatbubblefashions = new SyncMap();
	                    }
	                    READKEY chatbubblefashions_readKey = delegate(ProtoBuf.ProtoReader subReader)
	                    {
	                        subReader.ReadFieldHeader();
	                        return subReader.ReadInt32();
	                    };
	                    READVALUE chatbubblefashions_readValue = delegate(object map, object key, ProtoBuf.ProtoReader subReader)
	                    {
	                        Dictionary<object, object> d = map as Dictionary<object, object>;
	                        if (!d.ContainsKey(key))
	                        {
	                            d[key] = null;
	                        }
	                        ChatBubbleFashionData data = d[key] as ChatBubbleFashionData;
	                        subReader.ReadFieldHeader();
	                        SubItemToken token = ProtoReader.StartSubItem(subReader);
	                        if (data == null)
	                        {
	                            data = new ChatBubbleFashionData();
	                        }
	                        data.Read(subReader); 
	                        d[key] = data;
	                        ProtoReader.EndSubItem(token, subReader);
	                    };



	                    this.chatbubblefashions.SetReadKeyFun(chatbubblefashions_readKey);
	                    this.chatbubblefashions.SetReadValueFun(chatbubblefashions_readValue);
	                    this.chatbubblefashions.Read(reader);
	                    ProtoReader.EndSubItem(token_chatbubblefashions, reader);
	                    break;
	                case 16:
	                    this.using_chatbubble = reader.ReadInt32();
	                    break;
	                case 17:
	
	                    // Follows the same framing and reuse as field 2, with HeadIconFashionData
	                    // values.
	                    SubItemToken token_headiconfashions = ProtoReader.StartSubItem(reader);

	                    if (this.headiconfashions == null)
	                    {
	                        this.headiconfashions = new SyncMap();
	                    }
	                    READKEY headiconfashions_readKey = delegate(ProtoBuf.ProtoReader subReader)
	                    {
	                        subReader.ReadFieldHeader();
	                        return subReader.ReadInt32();
	                    };
	                    READVALUE headiconfashions_readValue = delegate(object map, object key, ProtoBuf.ProtoReader subReader)
	                    {
	                        Dictionary<object, object> d = map as Dictionary<object, object>;
	                        if (!d.ContainsKey(key))
	                        {
	                            d[key] = null;
	                        }
	                        HeadIconFashionData data = d[key] as HeadIconFashionData;
	                        subReader.ReadFieldHeader();
	                        SubItemToken token = ProtoReader.StartSubItem(subReader);
	                        if (data == null)
	                        {
	                            data = new HeadIconFashionData();
	                        }
	                        data.Read(subReader); 
	                        d[key] = data;
	                        ProtoReader.EndSubItem(token, subReader);
	                    };



	                    this.headiconfashions.SetReadKeyFun(headiconfashions_readKey);
	                    this.headiconfashions.SetReadValueFun(headiconfashions_readValue);
	                    this.headiconfashions.Read(reader);
	                    ProtoReader.EndSubItem(token_headiconfashions, reader);
	                    break;
	                case 18:
	                    this.using_headicon = reader.ReadInt32();
	                    break;
	                default:

	                   {
	                        // As in the update path, this needs a live LuaEnv before any unknown
	                        // field number is read.
	                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
	                        // Because extend was nulled at the start of Read, the first unknown
	                        // field in each message builds a fresh table.
	                        if (extend == null)
	                        {
	                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
	                        }
	                        // This passes no update set, so unknown fields read here are not
	                        // flagged.
	                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, fieldNumber);
	                   }
	                    break;
	            }
	        }
	    } 
	
	    /// <summary>
	    /// Writes fields in ascending order from 1 to 18 and leaves out ints equal to 0 and null
	    /// references, matching the DefaultValue attributes. For example, if using_weapon_color
	    /// changes from 5 to 0, field 9 is not written at all. A receiver that runs Read or
	    /// SyncReadFromStream on an object still holding 5 keeps 5. Only the declared fields are
	    /// emitted from here.
	    /// </summary>
	    public override void Write(ProtoBuf.ProtoWriter writer)
	    { 
	        // A zero id produces no bytes at all. A non-zero id gets a Variant header and a
	        // varint.
	        if (this.using_fashion_id != default(int))
		    {
		        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		        ProtoWriter.WriteInt32(this.using_fashion_id, writer);
		    }
	
	        if (this.fashionlist != null)
	        {
	            // WireType.String is protobuf's length-delimited type, used here for every map and
	            // nested colour. StartSubItem and EndSubItem frame the body so its length prefix
	            // matches what the map wrote.
	            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
	            // The token returned here must go to the matching EndSubItem before the next field
	            // header is written.
	            SubItemToken fashionlist_token = ProtoWriter.StartSubItem(this.fashionlist, writer);
	            // The map writes its own entries, so the entry layout has to match what the key
	            // and value callbacks in the readers expect: an int32 key field followed by a
	            // length-delimited value.
	            this.fashionlist.Write(writer);
	            ProtoWriter.EndSubItem(fashionlist_token, writer); 
	        }
	
	        if (this.hair != null)
	        {
	            // The colour is framed exactly like a map. A null colour writes nothing, and a
	            // reader then keeps its existing colour.
	            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
	            SubItemToken hair_token = ProtoWriter.StartSubItem(this.hair, writer);
	            this.hair.Write(writer);
	            ProtoWriter.EndSubItem(hair_token, writer); 
	        }
	
	        if (this.ornament != null)
	        {
	            // Field 4 is handled the same way as hair.
	            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
	            SubItemToken ornament_token = ProtoWriter.StartSubItem(this.ornament, writer);
	            this.ornament.Write(writer);
	            ProtoWriter.EndSubItem(ornament_token, writer); 
	        }
		    // Zero exp is skipped like every other zero int.
		    if (this.exp != default(int))
		    {
		        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
		        ProtoWriter.WriteInt32(this.exp, writer);
		    }

		    // Zero level is skipped as well.
		    if (this.lv != default(int))
		    {
		        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
		        ProtoWriter.WriteInt32(this.lv, writer);
		    }
	
	        if (this.weaponfashions != null)
	        {
	            // Field 7 is framed like fashionlist, and a null map is omitted.
	            ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
	            SubItemToken weaponfashions_token = ProtoWriter.StartSubItem(this.weaponfashions, writer);
	            this.weaponfashions.Write(writer);
	            ProtoWriter.EndSubItem(weaponfashions_token, writer); 
	        }
		    if (this.using_weapon_fashion_id != default(int))
		    {
		        // Written only when the value is non-zero.
		        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
		        ProtoWriter.WriteInt32(this.using_weapon_fashion_id, writer);
		    }

		    if (this.using_weapon_color != default(int))
		    {
		        // A zero colour index is left off the wire.
		        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
		        ProtoWriter.WriteInt32(this.using_weapon_color, writer);
		    }
	
	        if (this.wingfashions != null)
	        {
	            // Field 10 is framed like the other maps.
	            ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
	            SubItemToken wingfashions_token = ProtoWriter.StartSubItem(this.wingfashions, writer);
	            this.wingfashions.Write(writer);
	            ProtoWriter.EndSubItem(wingfashions_token, writer); 
	        }
		    if (this.using_wing_fashion_id != default(int))
		    {
		        // Written only when the value is non-zero.
		        ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
		        ProtoWriter.WriteInt32(this.using_wing_fashion_id, writer);
		    }

		    if (this.using_wing_color != default(int))
		    {
		        // A zero wing colour is left off the wire.
		        ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
		        ProtoWriter.WriteInt32(this.using_wing_color, writer);
		    }
	
	        if (this.headframefashions != null)
	        {
	            // Field 13 is framed like the other maps.
	            ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
	            SubItemToken headframefashions_token = ProtoWriter.StartSubItem(this.headframefashions, writer);
	            this.headframefashions.Write(writer);
	            ProtoWriter.EndSubItem(headframefashions_token, writer); 
	        }
		    if (this.using_headframe != default(int))
		    {
		        // Written only when the value is non-zero.
		        ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
		        ProtoWriter.WriteInt32(this.using_headframe, writer);
		    }
	
	        if (this.chatbubblefashions != null)
	        {
	            // Field 15 is framed like the other maps.
	            ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
	            SubItemToken chatbubblefashions_token = ProtoWriter.StartSubItem(this.chatbubblefashions, writer);
	            this.chatbubblefashions.Write(writer);
	            ProtoWriter.EndSubItem(chatbubblefashions_token, writer); 
	        }
		    if (this.using_chatbubble != default(int))
		    {
		        // Written only when the value is non-zero.
		        ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
		        ProtoWriter.WriteInt32(this.using_chatbubble, writer);
		    }
	
	        if (this.headiconfashions != null)
	        {
	            // Field 17 is framed like the other maps.
	            ProtoWriter.WriteFieldHeader(17, WireType.String, writer);
	            SubItemToken headiconfashions_token = ProtoWriter.StartSubItem(this.headiconfashions, writer);
	            this.headiconfashions.Write(writer);
	            ProtoWriter.EndSubItem(headiconfashions_token, writer); 
	        }
		    if (this.using_headicon != default(int))
		    {
		        // The last field written. Its header number, 18, must match case 18 in both
		        // readers.
		        ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
		        ProtoWriter.WriteInt32(this.using_headicon, writer);
		    }
		} 
	
	}
}
