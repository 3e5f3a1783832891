/*
 * Defines protobuf-net message classes and, for each message type, a static helper class whose
 * Copy and Merge move field values between two instances of that type. Each message class fixes
 * its MsgId in the constructor and has a hand-written Read and Write. Read walks field headers
 * until the reader returns zero or less, fills known fields by number, and hands any other field
 * number to LuaProtoUtility, which stores it in a Lua table kept in extend. Write emits a field
 * only when it differs from its default (zero or the empty string), so a default value and an
 * absent field look the same on the wire. Merge follows the same rule and takes only non-default
 * source values, while Copy assigns its fields unconditionally.
 */
namespace game_common.net_msg
{
    using XLua;
    using System;

    /// <summary>
    /// Carries one signed result code as field 1, encoded as a plain varint.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgSubmitResponse")]
    public class MsgSubmitResponse : global::ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Setting MsgId here means every instance carries the id, including one created only to be
        /// filled by Read; the Lua fallback in Read passes this id along with every unknown field.
        /// </summary>
        public MsgSubmitResponse(){
MsgId = 2613619091U;
        }
		
        /// <summary>
        /// TwosComplement is the ordinary int32 varint, so a negative result such as -1 takes ten
        /// bytes on the wire, while 0 to 127 take one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result;

	/// <summary>
	/// Holds fields whose numbers this class does not handle. It is null unless Read meets such a
	/// field, and Write does not touch it, so its contents are not sent back out.
	/// </summary>
	public LuaTable extend;
     /// <summary>
     /// Fills the object in place. extend is reset first, but known fields that are missing from
     /// the stream keep whatever value they held before the call.
     /// </summary>
     public override void Read(global::ProtoBuf.ProtoReader reader)
        {extend = null;
            while (true)
            {
                // ReadFieldHeader yields the field number of the next tag; zero or less means this
                // message's data is exhausted, which ends the loop.
                int field = reader.ReadFieldHeader();
				if (field <= 0) break;
                switch(field)
                {
	                case 1:
						result = reader.ReadInt32();
						break;
		            default:
	                    // The Lua environment is looked up only in this branch, so a message with
	                    // no unknown fields is read without touching LuaManager.
	                    LuaManager luaManager = LuaManager.Instance;
	                    LuaEnv luaenv = luaManager.LuaEnv;
						// The table is created on the first unknown field and reused for later
						// ones, so all extra fields of one Read land in the same table.
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
						}
						// The loop relies on this call consuming the field's payload, because the
						// next pass reads a new header straight after it.
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field);
						break;
                }
            }
        }

        /// <summary>
        /// A result of 0 produces no bytes at all. A result of 5 produces the tag byte 0x08 (field
        /// 1 shifted left three bits, wire type 0), followed by 0x05.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
		
            if(result != 0)
            {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
        }

    }

    /// <summary>
    /// Three varint fields: shop_id and flower_num are signed ints, and competitor_id is an
    /// unsigned int.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgBuyFlowerRequest")]
    public class MsgBuyFlowerRequest : global::ProtoBuf.Net.Msg
    {
        public MsgBuyFlowerRequest(){
MsgId = 2625577123U;
        }
		
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"shop_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int shop_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"flower_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int flower_num;
        /// <summary>
        /// competitor_id goes through ReadUInt32 and WriteUInt32, so ids above int.MaxValue
        /// round-trip without turning negative.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"competitor_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint competitor_id;

	public LuaTable extend;
     /// <summary>
     /// Field numbers 1 to 3 map to the three members below; any other number goes to extend, and a
     /// repeated number simply overwrites the earlier value.
     /// </summary>
     public override void Read(global::ProtoBuf.ProtoReader reader)
        {extend = null;
            while (true)
            {
                int field = reader.ReadFieldHeader();
				if (field <= 0) break;
                switch(field)
                {
	                case 1:
						shop_id = reader.ReadInt32();
						break;
	                case 2:
						flower_num = reader.ReadInt32();
						break;
	                case 3:
						competitor_id = reader.ReadUInt32();
						break;
		            default:
	                    LuaManager luaManager = LuaManager.Instance;
	                    LuaEnv luaenv = luaManager.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field);
						break;
                }
            }
        }

        /// <summary>
        /// Fields are written in ascending number order and each is skipped when zero. A request
        /// with only flower_num = 3 encodes as the two bytes 0x10 0x03.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
		
            if(shop_id != 0)
            {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(shop_id, writer);
            }
            if(flower_num != 0)
            {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(flower_num, writer);
            }
            if(competitor_id != 0)
            {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(competitor_id, writer);
            }
        }

    }

    /// <summary>
    /// Same field numbers and wire types as MsgBuyFlowerRequest; the two differ only in the name of
    /// field 1 and in MsgId.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgGiveFlowerRequest")]
    public class MsgGiveFlowerRequest : global::ProtoBuf.Net.Msg
    {
        public MsgGiveFlowerRequest(){
MsgId = 1710877955U;
        }
		
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"flower_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int flower_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"flower_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int flower_num;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"competitor_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint competitor_id;

	public LuaTable extend;
     /// <summary>
     /// Reading the same field number twice keeps the last value, since each case assigns rather
     /// than accumulates.
     /// </summary>
     public override void Read(global::ProtoBuf.ProtoReader reader)
        {extend = null;
            while (true)
            {
                int field = reader.ReadFieldHeader();
				if (field <= 0) break;
                switch(field)
                {
	                case 1:
						flower_id = reader.ReadInt32();
						break;
	                case 2:
						flower_num = reader.ReadInt32();
						break;
	                case 3:
						competitor_id = reader.ReadUInt32();
						break;
		            default:
	                    LuaManager luaManager = LuaManager.Instance;
	                    LuaEnv luaenv = luaManager.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field);
						break;
                }
            }
        }

        /// <summary>
        /// With flower_id 2, flower_num 0 and competitor_id 9, this writes 0x08 0x02 0x18 0x09; the
        /// zero flower_num is left out.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
		
            if(flower_id != 0)
            {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(flower_id, writer);
            }
            if(flower_num != 0)
            {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(flower_num, writer);
            }
            if(competitor_id != 0)
            {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(competitor_id, writer);
            }
        }

    }

    /// <summary>
    /// Single result code, laid out the same way as in MsgSubmitResponse but under its own MsgId.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgGiveFlowerResponse")]
    public class MsgGiveFlowerResponse : global::ProtoBuf.Net.Msg
    {
        public MsgGiveFlowerResponse(){
MsgId = 3348937462U;
        }
		
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result;

	public LuaTable extend;
     /// <summary>
     /// Only field 1 is known here, so any other field number sent for this message ends up in
     /// extend.
     /// </summary>
     public override void Read(global::ProtoBuf.ProtoReader reader)
        {extend = null;
            while (true)
            {
                int field = reader.ReadFieldHeader();
				if (field <= 0) break;
                switch(field)
                {
	                case 1:
						result = reader.ReadInt32();
						break;
		            default:
	                    LuaManager luaManager = LuaManager.Instance;
	                    LuaEnv luaenv = luaManager.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field);
						break;
                }
            }
        }

        /// <summary>
        /// A zero result is omitted, so a reader sees the same default 0 whether the sender wrote
        /// nothing or an explicit 0.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
		
            if(result != 0)
            {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
        }

    }

    /// <summary>
    /// Carries only competitor_id, as an unsigned varint in field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgVoteRequest")]
    public class MsgVoteRequest : global::ProtoBuf.Net.Msg
    {
        public MsgVoteRequest(){
MsgId = 3413612012U;
        }
		
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"competitor_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint competitor_id;

	public LuaTable extend;
     public override void Read(global::ProtoBuf.ProtoReader reader)
        {extend = null;
            while (true)
            {
                int field = reader.ReadFieldHeader();
				if (field <= 0) break;
                switch(field)
                {
	                case 1:
						competitor_id = reader.ReadUInt32();
						break;
		            default:
	                    LuaManager luaManager = LuaManager.Instance;
	                    LuaEnv luaenv = luaManager.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field);
						break;
                }
            }
        }

        /// <summary>
        /// competitor_id 0 leaves the message body empty, so an empty payload decodes back to
        /// competitor_id 0.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
		
            if(competitor_id != 0)
            {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(competitor_id, writer);
            }
        }

    }

    /// <summary>
    /// Three signed int fields: result, competitor_id and total_vote_num.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgVoteResponse")]
    public class MsgVoteResponse : global::ProtoBuf.Net.Msg
    {
        public MsgVoteResponse(){
MsgId = 4152871783U;
        }
		
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result;
        /// <summary>
        /// Here competitor_id is a signed int read with ReadInt32, unlike the uint field of the
        /// same name in MsgVoteRequest. Assigning between the two needs a cast, and an id above
        /// int.MaxValue comes out negative.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"competitor_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int competitor_id;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"total_vote_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int total_vote_num;

	public LuaTable extend;
     /// <summary>
     /// Each case assigns its field directly, so only fields present in the stream change.
     /// </summary>
     public override void Read(global::ProtoBuf.ProtoReader reader)
        {extend = null;
            while (true)
            {
                int field = reader.ReadFieldHeader();
				if (field <= 0) break;
                switch(field)
                {
	                case 1:
						result = reader.ReadInt32();
						break;
	                case 2:
						competitor_id = reader.ReadInt32();
						break;
	                case 3:
						total_vote_num = reader.ReadInt32();
						break;
		            default:
	                    LuaManager luaManager = LuaManager.Instance;
	                    LuaEnv luaenv = luaManager.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field);
						break;
                }
            }
        }

        /// <summary>
        /// With result 0, competitor_id 7 and total_vote_num 0, only the two bytes 0x10 0x07 are
        /// written.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
		
            if(result != 0)
            {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
            if(competitor_id != 0)
            {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(competitor_id, writer);
            }
            if(total_vote_num != 0)
            {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(total_vote_num, writer);
            }
        }

    }

    /// <summary>
    /// Pairs an unsigned competitor_id with a free-text context string.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgAskVotesNoticeRequest")]
    public class MsgAskVotesNoticeRequest : global::ProtoBuf.Net.Msg
    {
        public MsgAskVotesNoticeRequest(){
MsgId = 1337938086U;
        }
		
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"competitor_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint competitor_id;
        /// <summary>
        /// context starts as the empty string rather than null, and Read replaces it only when
        /// field 2 is present.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"context", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string context = "";

	public LuaTable extend;
     public override void Read(global::ProtoBuf.ProtoReader reader)
        {extend = null;
            while (true)
            {
                int field = reader.ReadFieldHeader();
				if (field <= 0) break;
                switch(field)
                {
	                case 1:
						competitor_id = reader.ReadUInt32();
						break;
	                case 2:
						// ReadString takes the length-delimited payload of field 2; if field 2 is
						// absent, the initializer's empty string is kept.
						context = reader.ReadString();
						break;
		            default:
	                    LuaManager luaManager = LuaManager.Instance;
	                    LuaEnv luaenv = luaManager.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field);
						break;
                }
            }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
		
            if(competitor_id != 0)
            {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(competitor_id, writer);
            }
            // An empty context is skipped. Otherwise field 2 is written with tag byte 0x12 (2
            // shifted left three bits, or wire type 2), then the UTF-8 byte length and the bytes
            // themselves.
            if(context != "")
            {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(context, writer);
            }
        }

    }

    /// <summary>
    /// Single result code answering MsgAskVotesNoticeRequest, under its own MsgId.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgAskVotesNoticeResponse")]
    public class MsgAskVotesNoticeResponse : global::ProtoBuf.Net.Msg
    {
        public MsgAskVotesNoticeResponse(){
MsgId = 1628089132U;
        }
		
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result;

	public LuaTable extend;
     public override void Read(global::ProtoBuf.ProtoReader reader)
        {extend = null;
            while (true)
            {
                int field = reader.ReadFieldHeader();
				if (field <= 0) break;
                switch(field)
                {
	                case 1:
						result = reader.ReadInt32();
						break;
		            default:
	                    LuaManager luaManager = LuaManager.Instance;
	                    LuaEnv luaenv = luaManager.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field);
						break;
                }
            }
        }

        /// <summary>
        /// As in the other responses, a zero result writes nothing.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
		
            if(result != 0)
            {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
        }

    }

    /// <summary>
    /// competitor_id is unsigned and type is a signed int; both are varints.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgCareRequest")]
    public class MsgCareRequest : global::ProtoBuf.Net.Msg
    {
        public MsgCareRequest(){
MsgId = 2030416988U;
        }
		
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"competitor_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint competitor_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type;

	public LuaTable extend;
     public override void Read(global::ProtoBuf.ProtoReader reader)
        {extend = null;
            while (true)
            {
                int field = reader.ReadFieldHeader();
				if (field <= 0) break;
                switch(field)
                {
	                case 1:
						competitor_id = reader.ReadUInt32();
						break;
	                case 2:
						type = reader.ReadInt32();
						break;
		            default:
	                    LuaManager luaManager = LuaManager.Instance;
	                    LuaEnv luaenv = luaManager.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field);
						break;
                }
            }
        }

        /// <summary>
        /// A request with competitor_id 4 and type 0 writes only 0x08 0x04, so the receiver reads
        /// type as 0 either way.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
		
            if(competitor_id != 0)
            {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(competitor_id, writer);
            }
            if(type != 0)
            {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(type, writer);
            }
        }

    }

    /// <summary>
    /// result, competitor_id and is_care are all signed ints; competitor_id is signed here, while
    /// it is a uint in MsgCareRequest.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgCareResponse")]
    public class MsgCareResponse : global::ProtoBuf.Net.Msg
    {
        public MsgCareResponse(){
MsgId = 1012140746U;
        }
		
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"competitor_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int competitor_id;
        /// <summary>
        /// is_care is an int rather than a bool, and only a non-zero value is written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"is_care", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int is_care;

	public LuaTable extend;
     public override void Read(global::ProtoBuf.ProtoReader reader)
        {extend = null;
            while (true)
            {
                int field = reader.ReadFieldHeader();
				if (field <= 0) break;
                switch(field)
                {
	                case 1:
						result = reader.ReadInt32();
						break;
	                case 2:
						competitor_id = reader.ReadInt32();
						break;
	                case 3:
						is_care = reader.ReadInt32();
						break;
		            default:
	                    LuaManager luaManager = LuaManager.Instance;
	                    LuaEnv luaenv = luaManager.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field);
						break;
                }
            }
        }

        /// <summary>
        /// Fields go out in order 1 to 3, each only when non-zero; all three zero give an empty
        /// body.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
		
            if(result != 0)
            {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
            if(competitor_id != 0)
            {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(competitor_id, writer);
            }
            if(is_care != 0)
            {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(is_care, writer);
            }
        }

    }

    /// <summary>
    /// Copy and Merge both have empty bodies, so calling either leaves dest as it was.
    /// </summary>
    public class MsgApplyRequestHelper    {
        
        public static void Copy(MsgApplyRequest dest, MsgApplyRequest src)
        {
        }

        public static void Merge(MsgApplyRequest dest, MsgApplyRequest src)
        {
        }
    }

    /// <summary>
    /// Copy and Merge for MsgApplyResponse, which has only result.
    /// </summary>
    public class MsgApplyResponseHelper    {
        
        public static void Copy(MsgApplyResponse dest, MsgApplyResponse src)
        {
            dest.result = src.result;
        }

        /// <summary>
        /// A zero in src counts as unset, so Merge cannot set dest.result back to 0. A dest of 3
        /// merged with a src of 0 stays 3; merged with a src of 4, it becomes 4.
        /// </summary>
        public static void Merge(MsgApplyResponse dest, MsgApplyResponse src)
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }
        }
    }

    public class MsgSubmitRequestHelper    {
        
        /// <summary>
        /// Assigns the two strings unconditionally and rebuilds the list, so dest ends with src's
        /// values even where they are empty.
        /// </summary>
        public static void Copy(MsgSubmitRequest dest, MsgSubmitRequest src)
        {
            dest.voice_intro = src.voice_intro;
            dest.web_voice_uid = src.web_voice_uid;
            // Clearing first stops dest from accumulating src's entries over repeated calls;
            // dest.voice_details must be non-null. If dest and src are the same object, the list
            // is emptied before the loop reads it, so it ends empty.
            dest.voice_details.Clear();
            foreach (var val in src.voice_details)
            {
                dest.voice_details.Add(val);
            }
        }

        /// <summary>
        /// The two strings merge only when non-empty, but the list is handled exactly as in Copy.
        /// </summary>
        public static void Merge(MsgSubmitRequest dest, MsgSubmitRequest src)
        {
            // A null voice_intro in src is not equal to "", so it is copied over.
            if (src.voice_intro != "")
            {
                dest.voice_intro = src.voice_intro;
            }
            if (src.web_voice_uid != "")
            {
                dest.web_voice_uid = src.web_voice_uid;
            }
            // The list is replaced rather than appended to, so an empty src list empties dest's
            // list, unlike a zero or empty scalar, which leaves dest alone.
            dest.voice_details.Clear();
            foreach (var val in src.voice_details)
            {
                dest.voice_details.Add(val);
            }
        }
    }

    public class MsgSubmitResponseHelper    {
        
        /// <summary>
        /// Copies result even when it is 0.
        /// </summary>
        public static void Copy(MsgSubmitResponse dest, MsgSubmitResponse src)
        {
            dest.result = src.result;
        }

        /// <summary>
        /// Same zero-means-unset rule as the other Merge methods.
        /// </summary>
        public static void Merge(MsgSubmitResponse dest, MsgSubmitResponse src)
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }
        }
    }

    public class MsgBuyFlowerRequestHelper    {
        
        /// <summary>
        /// All three fields are assigned, zeros included, so afterwards dest equals src field by
        /// field.
        /// </summary>
        public static void Copy(MsgBuyFlowerRequest dest, MsgBuyFlowerRequest src)
        {
            dest.shop_id = src.shop_id;
            dest.flower_num = src.flower_num;
            dest.competitor_id = src.competitor_id;
        }

        /// <summary>
        /// Each field is taken from src only when non-zero. Merging src {shop_id 0, flower_num 2,
        /// competitor_id 9} into dest {5, 1, 1} gives {5, 2, 9}.
        /// </summary>
        public static void Merge(MsgBuyFlowerRequest dest, MsgBuyFlowerRequest src)
        {
            if (src.shop_id != 0)
            {
                dest.shop_id = src.shop_id;
            }
            if (src.flower_num != 0)
            {
                dest.flower_num = src.flower_num;
            }
            if (src.competitor_id != 0)
            {
                dest.competitor_id = src.competitor_id;
            }
        }
    }

    public class MsgGiveFlowerRequestHelper    {
        
        /// <summary>
        /// Unconditional copy of flower_id, flower_num and competitor_id.
        /// </summary>
        public static void Copy(MsgGiveFlowerRequest dest, MsgGiveFlowerRequest src)
        {
            dest.flower_id = src.flower_id;
            dest.flower_num = src.flower_num;
            dest.competitor_id = src.competitor_id;
        }

        /// <summary>
        /// A src with flower_num 0 leaves dest.flower_num untouched, so a merge cannot express a
        /// count of zero.
        /// </summary>
        public static void Merge(MsgGiveFlowerRequest dest, MsgGiveFlowerRequest src)
        {
            if (src.flower_id != 0)
            {
                dest.flower_id = src.flower_id;
            }
            if (src.flower_num != 0)
            {
                dest.flower_num = src.flower_num;
            }
            if (src.competitor_id != 0)
            {
                dest.competitor_id = src.competitor_id;
            }
        }
    }

    public class MsgGiveFlowerResponseHelper    {
        
        /// <summary>
        /// Copies result unconditionally.
        /// </summary>
        public static void Copy(MsgGiveFlowerResponse dest, MsgGiveFlowerResponse src)
        {
            dest.result = src.result;
        }

        /// <summary>
        /// Only a non-zero src.result replaces dest's value.
        /// </summary>
        public static void Merge(MsgGiveFlowerResponse dest, MsgGiveFlowerResponse src)
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }
        }
    }

    public class MsgVoteRequestHelper    {
        
        /// <summary>
        /// Copies competitor_id even when it is 0.
        /// </summary>
        public static void Copy(MsgVoteRequest dest, MsgVoteRequest src)
        {
            dest.competitor_id = src.competitor_id;
        }

        /// <summary>
        /// An unsigned 0 in src is treated as unset and leaves dest unchanged.
        /// </summary>
        public static void Merge(MsgVoteRequest dest, MsgVoteRequest src)
        {
            if (src.competitor_id != 0)
            {
                dest.competitor_id = src.competitor_id;
            }
        }
    }

    public class MsgVoteResponseHelper    {
        
        /// <summary>
        /// All three counters are copied as they are, zeros included.
        /// </summary>
        public static void Copy(MsgVoteResponse dest, MsgVoteResponse src)
        {
            dest.result = src.result;
            dest.competitor_id = src.competitor_id;
            dest.total_vote_num = src.total_vote_num;
        }

        /// <summary>
        /// Merging src {0, 7, 12} into dest {1, 3, 10} gives {1, 7, 12}: result keeps dest's 1
        /// because src's is 0.
        /// </summary>
        public static void Merge(MsgVoteResponse dest, MsgVoteResponse src)
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }
            if (src.competitor_id != 0)
            {
                dest.competitor_id = src.competitor_id;
            }
            if (src.total_vote_num != 0)
            {
                dest.total_vote_num = src.total_vote_num;
            }
        }
    }

    public class MsgAskVotesNoticeRequestHelper    {
        
        /// <summary>
        /// Copies context by reference assignment, including an empty string.
        /// </summary>
        public static void Copy(MsgAskVotesNoticeRequest dest, MsgAskVotesNoticeRequest src)
        {
            dest.competitor_id = src.competitor_id;
            dest.context = src.context;
        }

        /// <summary>
        /// A null context in src is not equal to "", so it is copied over, while an empty one is
        /// not.
        /// </summary>
        public static void Merge(MsgAskVotesNoticeRequest dest, MsgAskVotesNoticeRequest src)
        {
            if (src.competitor_id != 0)
            {
                dest.competitor_id = src.competitor_id;
            }
            // Only a non-empty src.context replaces dest's value.
            if (src.context != "")
            {
                dest.context = src.context;
            }
        }
    }

    public class MsgAskVotesNoticeResponseHelper    {
        
        /// <summary>
        /// Copies result unconditionally.
        /// </summary>
        public static void Copy(MsgAskVotesNoticeResponse dest, MsgAskVotesNoticeResponse src)
        {
            dest.result = src.result;
        }

        /// <summary>
        /// A zero result in src never overwrites dest.
        /// </summary>
        public static void Merge(MsgAskVotesNoticeResponse dest, MsgAskVotesNoticeResponse src)
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }
        }
    }

    public class MsgCareRequestHelper    {
        
        /// <summary>
        /// competitor_id and type are assigned unconditionally.
        /// </summary>
        public static void Copy(MsgCareRequest dest, MsgCareRequest src)
        {
            dest.competitor_id = src.competitor_id;
            dest.type = src.type;
        }

        /// <summary>
        /// type 0 in src leaves dest.type as it was.
        /// </summary>
        public static void Merge(MsgCareRequest dest, MsgCareRequest src)
        {
            if (src.competitor_id != 0)
            {
                dest.competitor_id = src.competitor_id;
            }
            if (src.type != 0)
            {
                dest.type = src.type;
            }
        }
    }

    public class MsgCareResponseHelper    {
        
        /// <summary>
        /// All three fields are copied, zeros included.
        /// </summary>
        public static void Copy(MsgCareResponse dest, MsgCareResponse src)
        {
            dest.result = src.result;
            dest.competitor_id = src.competitor_id;
            dest.is_care = src.is_care;
        }

        /// <summary>
        /// is_care 0 in src does not clear dest.is_care, so a merge can only switch it to a
        /// non-zero value.
        /// </summary>
        public static void Merge(MsgCareResponse dest, MsgCareResponse src)
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }
            if (src.competitor_id != 0)
            {
                dest.competitor_id = src.competitor_id;
            }
            if (src.is_care != 0)
            {
                dest.is_care = src.is_care;
            }
        }
    }
}
