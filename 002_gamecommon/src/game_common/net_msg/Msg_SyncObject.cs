/*
 * Two protobuf-net message classes, PlayerBody and PlayerViewDataRecord, read and write their own
 * fields by hand through ProtoReader and ProtoWriter. Each class has two readers. Read only fills
 * fields. SyncReadFromStream fills the same fields, adds each received field's name to
 * mUpdateFieldFlag, and calls DispatchFieldUpdate once the stream is used up. A field number with
 * no case goes to a default branch, which stores it in a Lua table, extend, created lazily with
 * the class's MsgId. Write emits only members holding non-default values, and PlayerViewDataRecord
 * nests a PlayerBody as field 4, reading it in the same mode it is using itself.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using Debug = UnityEngine.Debug;
using DG.Tweening;
using XLua;

namespace game_common.net_msg
{
	/// <summary>
	/// Holds the player fields below plus nested sub-messages for position, title, movement and
	/// three fashion records. Each ProtoMember number must match the case labels in both readers
	/// and the header number used in Write. No member uses number 8, so a field 8 arriving on the
	/// wire reaches the default branch and lands in extend.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PlayerBody")]
	public  class PlayerBody : ProtoBuf.Net.SyncObject
	{
		
		/// <summary>
		/// Lua table for wire fields whose numbers have no case below; it stays null until the
		/// first such field arrives. Read sets it back to null at its start, SyncReadFromStream
		/// keeps adding to any table already there, and Write never outputs it.
		/// </summary>
		public XLua.LuaTable extend = null;
		/// <summary>
		/// The DefaultValue attributes match the checks in Write: a string equal to "" or a number
		/// equal to 0 is not written, so those values never appear on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string name = "";
		/// <summary>
		/// TwosComplement here means a plain varint. playerid is unsigned, so it is read with
		/// ReadUInt32 and written with WriteUInt32, and values up to 4294967295 stay positive.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint playerid;
		/// <summary>
		/// A negative value in a signed int field, for example -1, is sign-extended to 64 bits and
		/// written as a ten-byte varint, while 0 is not written at all.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int sex;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"model_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int model_id;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int career;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int state;
		/// <summary>
		/// Sub-message members start null and are written only when non-null. The readers allocate
		/// them when they first arrive and afterwards read into the existing instance.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"currentpos", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(Point3))]
        public Point3 currentpos = null;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int level;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"camp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int camp;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"title_data", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(SyncUsingTitleData))]
        public SyncUsingTitleData title_data = null;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"wing_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int wing_id;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"mate_name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string mate_name = "";
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"ring_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int ring_id;
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"head_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int head_id;
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"rest_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int rest_state;
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int guild_id;
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string guild_name = "";
		[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"god_weapon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int god_weapon_id;
		[global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"using_fashion_data", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(UsingFashionData))]
        public UsingFashionData using_fashion_data = null;
		[global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"trump_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int trump_id;
		[global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"matrix_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int matrix_id;
		[global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"moveinfo", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(MoveData))]
        public MoveData moveinfo = null;
		[global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"improve", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int improve;
		[global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"holy_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int holy_id;
		[global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"head_frame", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int head_frame;
		[global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"using_wing_fashion_data", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(UsingWingFashionData))]
        public UsingWingFashionData using_wing_fashion_data = null;
		[global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"using_weapon_fashion_data", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(UsingWeaponFashionData))]
        public UsingWeaponFashionData using_weapon_fashion_data = null;
		/// <summary>
		/// Sets only MsgId, which the default branches pass to LuaProtoUtility when they create and
		/// fill extend.
		/// </summary>
		public PlayerBody()
		{
			MsgId = 1430179094;
		}
		
		
		/// <summary>
		/// Incremental reader: assigns each field present in the stream and records its member name
		/// in mUpdateFieldFlag, leaving absent fields untouched. DispatchFieldUpdate runs once
		/// after the last field, so it comes after every name added during this call, including
		/// names from the Lua branch.
		/// </summary>
		public override void SyncReadFromStream(global::ProtoBuf.ProtoReader reader)
        {
            // One token variable is shared by every nested case. Each StartSubItem is paired with
            // its EndSubItem before the next field header is read.
            global::ProtoBuf.SubItemToken subItemToken;
            // ReadFieldHeader returns 0 when the current message or sub-item has no fields left,
            // which ends the loop. Fields may arrive in any order, and a repeated number
            // overwrites the earlier value.
            while (reader.ReadFieldHeader() > 0)
            {
                int fieldNum = reader.FieldNumber;
                switch (fieldNum)
                {
                    case 1:
                        name = reader.ReadString();
                         // The flag is the member name as a literal string, so renaming a member
                         // means renaming this string too, or the two no longer match.
                         mUpdateFieldFlag.Add("name");
                        break;
                    case 2:
                        playerid = reader.ReadUInt32();
                         mUpdateFieldFlag.Add("playerid");
                        break;
                    case 3:
                        sex = reader.ReadInt32();
                         mUpdateFieldFlag.Add("sex");
                        break;
                    case 4:
                        model_id = reader.ReadInt32();
                         mUpdateFieldFlag.Add("model_id");
                        break;
                    case 5:
                        career = reader.ReadInt32();
                         mUpdateFieldFlag.Add("career");
                        break;
                    case 6:
                        state = reader.ReadInt32();
                         mUpdateFieldFlag.Add("state");
                        break;
                    case 7:
                        // StartSubItem limits the reader to the length-prefixed nested message, so
                        // the nested read stops at its end. EndSubItem must get this same token,
                        // or the outer loop keeps reading inside the nested bounds.
                        subItemToken = ProtoReader.StartSubItem(reader);
                        // An existing Point3 is reused, so only the fields present in this update
                        // overwrite it.
                        if (currentpos == null)
                        {
                            currentpos = new Point3();
                        }
                        // Point3 is read with Read, not SyncReadFromStream, so none of its own
                        // fields are flagged; only the parent name currentpos is recorded.
                        currentpos.Read(reader);
                        ProtoReader.EndSubItem(subItemToken, reader);
                         mUpdateFieldFlag.Add("currentpos");
                        break;
                    case 9:
                        level = reader.ReadInt32();
                         mUpdateFieldFlag.Add("level");
                        break;
                    case 10:
                        camp = reader.ReadInt32();
                         mUpdateFieldFlag.Add("camp");
                        break;
                    case 11:
                        subItemToken = ProtoReader.StartSubItem(reader);
                        if (title_data == null)
                        {
                            title_data = new SyncUsingTitleData();
                        }
                        // title_data is read with its own SyncReadFromStream rather than Read.
                        // Every nested member in this method works this way except currentpos.
                        title_data.SyncReadFromStream(reader);
                        ProtoReader.EndSubItem(subItemToken, reader);
                         mUpdateFieldFlag.Add("title_data");
                        break;
                    case 12:
                        wing_id = reader.ReadInt32();
                         mUpdateFieldFlag.Add("wing_id");
                        break;
                    case 13:
                        mate_name = reader.ReadString();
                         mUpdateFieldFlag.Add("mate_name");
                        break;
                    case 14:
                        ring_id = reader.ReadInt32();
                         mUpdateFieldFlag.Add("ring_id");
                        break;
                    case 15:
                        head_id = reader.ReadInt32();
                         mUpdateFieldFlag.Add("head_id");
                        break;
                    case 16:
                        rest_state = reader.ReadInt32();
                         mUpdateFieldFlag.Add("rest_state");
                        break;
                    case 17:
                        guild_id = reader.ReadInt32();
                         mUpdateFieldFlag.Add("guild_id");
                        break;
                    case 18:
                        guild_name = reader.ReadString();
                         mUpdateFieldFlag.Add("guild_name");
                        break;
                    case 19:
                        god_weapon_id = reader.ReadInt32();
                         mUpdateFieldFlag.Add("god_weapon_id");
                        break;
                    case 20:
                        subItemToken = ProtoReader.StartSubItem(reader);
                        if (using_fashion_data == null)
                        {
                            using_fashion_data = new UsingFashionData();
                        }
                        using_fashion_data.SyncReadFromStream(reader);
                        ProtoReader.EndSubItem(subItemToken, reader);
                         mUpdateFieldFlag.Add("using_fashion_data");
                        break;
                    case 21:
                        trump_id = reader.ReadInt32();
                         mUpdateFieldFlag.Add("trump_id");
                        break;
                    case 22:
                        matrix_id = reader.ReadInt32();
                         mUpdateFieldFlag.Add("matrix_id");
                        break;
                    case 23:
                        subItemToken = ProtoReader.StartSubItem(reader);
                        if (moveinfo == null)
                        {
                            moveinfo = new MoveData();
                        }
                        moveinfo.SyncReadFromStream(reader);
                        ProtoReader.EndSubItem(subItemToken, reader);
                         mUpdateFieldFlag.Add("moveinfo");
                        break;
                    case 24:
                        improve = reader.ReadInt32();
                         mUpdateFieldFlag.Add("improve");
                        break;
                    case 25:
                        holy_id = reader.ReadInt32();
                         mUpdateFieldFlag.Add("holy_id");
                        break;
                    case 26:
                        head_frame = reader.ReadInt32();
                         mUpdateFieldFlag.Add("head_frame");
                        break;
                    case 27:
                        subItemToken = ProtoReader.StartSubItem(reader);
                        if (using_wing_fashion_data == null)
                        {
                            using_wing_fashion_data = new UsingWingFashionData();
                        }
                        using_wing_fashion_data.SyncReadFromStream(reader);
                        ProtoReader.EndSubItem(subItemToken, reader);
                         mUpdateFieldFlag.Add("using_wing_fashion_data");
                        break;
                    case 28:
                        subItemToken = ProtoReader.StartSubItem(reader);
                        if (using_weapon_fashion_data == null)
                        {
                            using_weapon_fashion_data = new UsingWeaponFashionData();
                        }
                        using_weapon_fashion_data.SyncReadFromStream(reader);
                        ProtoReader.EndSubItem(subItemToken, reader);
                         mUpdateFieldFlag.Add("using_weapon_fashion_data");
                        break;
                    // This branch handles any field number without a case, including 8 and
                    // anything above 28. The table is created once with MsgId and reused for later
                    // unknown fields. mUpdateFieldFlag is passed along with it, which Read does
                    // not do, so this branch shares the set that is dispatched below.
                    default:
                        // The Lua environment is fetched only in this branch, so a stream with
                        // only known fields never touches LuaManager.
                        LuaEnv L = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(L.L, L.translator, MsgId);
                        }
                        LuaProtoUtility.SyncReadFieldItem(L.L, reader, L.translator, extend, MsgId, fieldNum, mUpdateFieldFlag);
                    break;
                }
            }
            // This also runs when the loop read nothing, for example on an empty sub-item.
            DispatchFieldUpdate();
        }
		
		/// <summary>
		/// Plain reader for full loads and nested reads. It maps fields the same way as
		/// SyncReadFromStream, but records no names and does not dispatch. Only extend is reset, so
		/// a reused instance keeps its earlier values for any field absent from this stream.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Clearing extend drops unknown fields left from a previous message. The table is
            // rebuilt below only if this stream has an unknown field.
            extend = null;
			global::ProtoBuf.SubItemToken subItemToken;
            while (reader.ReadFieldHeader() > 0)
            {
                int fieldNum = reader.FieldNumber;
                switch (fieldNum)
                {
                    case 1:
                        name = reader.ReadString();
                    break;
                    case 2:
                        playerid = reader.ReadUInt32();
                    break;
                    case 3:
                        sex = reader.ReadInt32();
                    break;
                    case 4:
                        model_id = reader.ReadInt32();
                    break;
                    case 5:
                        career = reader.ReadInt32();
                    break;
                    case 6:
                        state = reader.ReadInt32();
                    break;
                    case 7:
                        subItemToken = ProtoReader.StartSubItem(reader);
                        if (currentpos == null)
                        {
                            currentpos = new Point3();
                        }
                        // In this mode every nested object is also read with Read, so no nested
                        // sync reads happen.
                        currentpos.Read(reader);
                        ProtoReader.EndSubItem(subItemToken, reader);
                    break;
                    case 9:
                        level = reader.ReadInt32();
                    break;
                    case 10:
                        camp = reader.ReadInt32();
                    break;
                    case 11:
                        subItemToken = ProtoReader.StartSubItem(reader);
                        if (title_data == null)
                        {
                            title_data = new SyncUsingTitleData();
                        }
                        title_data.Read(reader);
                        ProtoReader.EndSubItem(subItemToken, reader);
                    break;
                    case 12:
                        wing_id = reader.ReadInt32();
                    break;
                    case 13:
                        mate_name = reader.ReadString();
                    break;
                    case 14:
                        ring_id = reader.ReadInt32();
                    break;
                    case 15:
                        head_id = reader.ReadInt32();
                    break;
                    case 16:
                        rest_state = reader.ReadInt32();
                    break;
                    case 17:
                        guild_id = reader.ReadInt32();
                    break;
                    case 18:
                        guild_name = reader.ReadString();
                    break;
                    case 19:
                        god_weapon_id = reader.ReadInt32();
                    break;
                    case 20:
                        subItemToken = ProtoReader.StartSubItem(reader);
                        if (using_fashion_data == null)
                        {
                            using_fashion_data = new UsingFashionData();
                        }
                        using_fashion_data.Read(reader);
                        ProtoReader.EndSubItem(subItemToken, reader);
                    break;
                    case 21:
                        trump_id = reader.ReadInt32();
                    break;
                    case 22:
                        matrix_id = reader.ReadInt32();
                    break;
                    case 23:
                        subItemToken = ProtoReader.StartSubItem(reader);
                        if (moveinfo == null)
                        {
                            moveinfo = new MoveData();
                        }
                        moveinfo.Read(reader);
                        ProtoReader.EndSubItem(subItemToken, reader);
                    break;
                    case 24:
                        improve = reader.ReadInt32();
                    break;
                    case 25:
                        holy_id = reader.ReadInt32();
                    break;
                    case 26:
                        head_frame = reader.ReadInt32();
                    break;
                    case 27:
                        subItemToken = ProtoReader.StartSubItem(reader);
                        if (using_wing_fashion_data == null)
                        {
                            using_wing_fashion_data = new UsingWingFashionData();
                        }
                        using_wing_fashion_data.Read(reader);
                        ProtoReader.EndSubItem(subItemToken, reader);
                    break;
                    case 28:
                        subItemToken = ProtoReader.StartSubItem(reader);
                        if (using_weapon_fashion_data == null)
                        {
                            using_weapon_fashion_data = new UsingWeaponFashionData();
                        }
                        using_weapon_fashion_data.Read(reader);
                        ProtoReader.EndSubItem(subItemToken, reader);
                    break;
                    default:
                        LuaEnv L = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(L.L, L.translator, MsgId);
                        }
                        // ReadFieldItem takes no update set, in line with this mode recording
                        // nothing.
                        LuaProtoUtility.ReadFieldItem(L.L, reader, L.translator, extend, MsgId, fieldNum);
                    break;
                }
            }
        }
		
		/// <summary>
		/// Writes the typed members in ascending field-number order. A member equal to its default
		/// is left out, so a receiver that reuses an instance keeps its previous value for that
		/// field.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (name != "")
			{
                // The header packs field number and wire type. Field 1 with WireType.String gives
                // (1 << 3) | 2 = 10, followed by the byte length and the UTF-8 bytes of the
                // string.
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(name, writer);
                
			}
			if (playerid != default(uint))
			{
                // The Variant header for field 2 is (2 << 3) | 0 = 16. A playerid of 300 then
                // follows as the two varint bytes 0xAC 0x02.
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(playerid, writer);
                
			}
			if (sex != default(int))
			{
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(sex, writer);
                
			}
			if (model_id != default(int))
			{
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(model_id, writer);
                
			}
			if (career != default(int))
			{
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(career, writer);
                
			}
			if (state != default(int))
			{
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32(state, writer);
                
			}
			// Nested objects are written whenever they are non-null, whatever their contents, so a
			// non-null object always costs at least its header and length prefix.
			if (currentpos != null)
			{
                ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                // StartSubItem gets the instance being written along with the writer. EndSubItem
                // then fills in the length of everything written between the two calls.
                global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(currentpos, writer);
                currentpos.Write(writer);
                ProtoWriter.EndSubItem(token, writer);
                
			}
			// Number 8 is skipped here as well; level goes out as field 9 to match the readers.
			if (level != default(int))
			{
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
                ProtoWriter.WriteInt32(level, writer);
                
			}
			if (camp != default(int))
			{
                ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
                ProtoWriter.WriteInt32(camp, writer);
                
			}
			if (title_data != null)
			{
                ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
                global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(title_data, writer);
                title_data.Write(writer);
                ProtoWriter.EndSubItem(token, writer);
                
			}
			if (wing_id != default(int))
			{
                ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
                ProtoWriter.WriteInt32(wing_id, writer);
                
			}
			if (mate_name != "")
			{
                ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
                ProtoWriter.WriteString(mate_name, writer);
                
			}
			if (ring_id != default(int))
			{
                ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
                ProtoWriter.WriteInt32(ring_id, writer);
                
			}
			if (head_id != default(int))
			{
                ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
                ProtoWriter.WriteInt32(head_id, writer);
                
			}
			if (rest_state != default(int))
			{
                ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
                ProtoWriter.WriteInt32(rest_state, writer);
                
			}
			if (guild_id != default(int))
			{
                ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
                ProtoWriter.WriteInt32(guild_id, writer);
                
			}
			if (guild_name != "")
			{
                ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
                ProtoWriter.WriteString(guild_name, writer);
                
			}
			if (god_weapon_id != default(int))
			{
                ProtoWriter.WriteFieldHeader(19, WireType.Variant, writer);
                ProtoWriter.WriteInt32(god_weapon_id, writer);
                
			}
			// Field 20 is written only when the fashion object exists, mirroring the
			// allocate-on-arrival rule in the readers.
			if (using_fashion_data != null)
			{
                ProtoWriter.WriteFieldHeader(20, WireType.String, writer);
                global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(using_fashion_data, writer);
                using_fashion_data.Write(writer);
                ProtoWriter.EndSubItem(token, writer);
                
			}
			if (trump_id != default(int))
			{
                ProtoWriter.WriteFieldHeader(21, WireType.Variant, writer);
                ProtoWriter.WriteInt32(trump_id, writer);
                
			}
			if (matrix_id != default(int))
			{
                ProtoWriter.WriteFieldHeader(22, WireType.Variant, writer);
                ProtoWriter.WriteInt32(matrix_id, writer);
                
			}
			if (moveinfo != null)
			{
                ProtoWriter.WriteFieldHeader(23, WireType.String, writer);
                global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(moveinfo, writer);
                moveinfo.Write(writer);
                ProtoWriter.EndSubItem(token, writer);
                
			}
			if (improve != default(int))
			{
                ProtoWriter.WriteFieldHeader(24, WireType.Variant, writer);
                ProtoWriter.WriteInt32(improve, writer);
                
			}
			if (holy_id != default(int))
			{
                ProtoWriter.WriteFieldHeader(25, WireType.Variant, writer);
                ProtoWriter.WriteInt32(holy_id, writer);
                
			}
			if (head_frame != default(int))
			{
                ProtoWriter.WriteFieldHeader(26, WireType.Variant, writer);
                ProtoWriter.WriteInt32(head_frame, writer);
                
			}
			if (using_wing_fashion_data != null)
			{
                ProtoWriter.WriteFieldHeader(27, WireType.String, writer);
                global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(using_wing_fashion_data, writer);
                using_wing_fashion_data.Write(writer);
                ProtoWriter.EndSubItem(token, writer);
                
			}
			// The last member written is field 28. Adding a field means adding a case to both
			// readers as well as a block here, or the other side routes it to extend.
			if (using_weapon_fashion_data != null)
			{
                ProtoWriter.WriteFieldHeader(28, WireType.String, writer);
                global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(using_weapon_fashion_data, writer);
                using_weapon_fashion_data.Write(writer);
                ProtoWriter.EndSubItem(token, writer);
                
			}
		}
	

}
	
	/// <summary>
	/// Record pairing a player id and combat value with griditem, an int-keyed map of
	/// PlayerEquipGridAllData, and a full PlayerBody. Members are declared out of number order, but
	/// numbers 1 to 4 drive both switches, and Write emits them in number order.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PlayerViewDataRecord")]
	public  class PlayerViewDataRecord : ProtoBuf.Net.SyncObject
	{
		
		/// <summary>
		/// Same rules as PlayerBody.extend: filled only for unmapped field numbers, cleared by
		/// Read, kept by SyncReadFromStream, and never written.
		/// </summary>
		public XLua.LuaTable extend = null;
		/// <summary>
		/// Keys and values of this map are int and PlayerEquipGridAllData, as set by the delegates
		/// installed in both readers.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(SyncMap))]
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"griditem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public SyncMap griditem = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint player_id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"combat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int combat;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"body_data", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(PlayerBody))]
        public PlayerBody body_data = null;
		/// <summary>
		/// Only sets MsgId, which the default branches use for the Lua table of unknown fields.
		/// </summary>
		public PlayerViewDataRecord()
		{
			MsgId = 2214076504;
		}
		
		
		/// <summary>
		/// Incremental reader for the record. It flags each of the four known fields it receives
		/// and dispatches once at the end. body_data goes through PlayerBody.SyncReadFromStream,
		/// which ends in its own DispatchFieldUpdate. The body's dispatch therefore runs while this
		/// loop is still going, before the record's.
		/// </summary>
		public override void SyncReadFromStream(global::ProtoBuf.ProtoReader reader)
		{
            global::ProtoBuf.SubItemToken subItemToken;
            while (reader.ReadFieldHeader() > 0)
            {
                int fieldNum = reader.FieldNumber;
                switch (fieldNum)
                { 
                    case 1:
                        player_id = reader.ReadUInt32();
                        mUpdateFieldFlag.Add("player_id");
                        break;
                    case 2:
                        combat = reader.ReadInt32();
                        mUpdateFieldFlag.Add("combat");
                        break;
                    case 3:
                        // The whole map arrives as one length-delimited sub-item. The delegates
                        // below tell griditem how to decode a key and a value.
                        subItemToken = ProtoReader.StartSubItem (reader);
                        if (griditem == null)
                        {
                            // An existing SyncMap is reused, so entries this stream does not
                            // mention stay in it.
                            griditem = new SyncMap();
                        }
                        // Reads one field header without checking its number, then an int32, which
                        // returns as the boxed key object.
                        READKEY readKey = delegate(global::ProtoBuf.ProtoReader subReader)
                        {
                            subReader.ReadFieldHeader();
                            return subReader.ReadInt32();
                        };
                        // Treats the map argument as Dictionary<object, object>. If an entry is
                        // already stored under the key, it reads into that entry; otherwise it
                        // creates a new PlayerEquipGridAllData.
                        READVALUE readValue = delegate(object map, object key, ProtoBuf.ProtoReader subReader)
                        {
                            Dictionary<object, object> mapp = map as Dictionary<object, object>;
                            // Storing null first keeps the indexer below from throwing
                            // KeyNotFoundException for a new key. The as cast then yields null,
                            // and a fresh object is made.
                            if (!mapp.ContainsKey(key))
                            {
                                mapp[key] = null;
                            }
                            PlayerEquipGridAllData lVal = mapp[key] as PlayerEquipGridAllData;
                            // Consumes the value's field header without checking it, then opens
                            // the value's own length-delimited body.
                            subReader.ReadFieldHeader();
                            global::ProtoBuf.SubItemToken subItemToken2 = ProtoReader.StartSubItem (subReader);
                            if (lVal == null)
                            {
                                lVal = new PlayerEquipGridAllData();
                            }
                            // Entries are read with Read even on this sync path, so changes inside
                            // an entry are not flagged; only the name griditem is.
                            lVal.Read(subReader);
                            // Storing back is needed when lVal was just created; for an existing
                            // entry it stores the same reference again.
                            mapp[key] = lVal;
                            ProtoReader.EndSubItem(subItemToken2, subReader);
                        };
                        // The decoders are installed on each call, right before griditem.Read runs
                        // on the same reader.
                        griditem.SetReadKeyFun(readKey);
                        griditem.SetReadValueFun(readValue);
                        griditem.Read (reader);
                        // Closes the map's sub-item after griditem.Read has consumed it, restoring
                        // the outer message's bounds.
                        ProtoReader.EndSubItem(subItemToken , reader);
                        mUpdateFieldFlag.Add("griditem");
                        break;
                    case 4:
                        subItemToken = ProtoReader.StartSubItem (reader);
                        if (body_data == null)
                        {
                            body_data = new PlayerBody();
                        }
                        // body_data is read in sync mode, so its own field names go to its own
                        // mUpdateFieldFlag. Only the name body_data is added here.
                        body_data.SyncReadFromStream (reader);
                        ProtoReader.EndSubItem(subItemToken , reader);
                        mUpdateFieldFlag.Add("body_data");
                        break;
                    // Unknown numbers, anything outside 1 to 4, go to the Lua table and share
                    // mUpdateFieldFlag with the known fields.
                    default:
                        LuaEnv L = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(L.L, L.translator, MsgId);
                        }
                        LuaProtoUtility.SyncReadFieldItem(L.L, reader, L.translator, extend, MsgId, fieldNum, mUpdateFieldFlag);
                    break;
                }
            }
            // Runs once per call, after the nested body's dispatch if field 4 was present.
            DispatchFieldUpdate();
		}
		
		/// <summary>
		/// Plain reader for the record: same mapping as the sync reader, with no flags and no
		/// dispatch. Only extend is reset, so absent fields keep their earlier values.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
			global::ProtoBuf.SubItemToken subItemToken;
            while (reader.ReadFieldHeader() > 0)
            {
                int fieldNum = reader.FieldNumber;
                switch (fieldNum)
                { 
                    case 1:
                        player_id = reader.ReadUInt32();
                    break;
                    case 2:
                        combat = reader.ReadInt32();
                    break;
                    case 3:
                        subItemToken = ProtoReader.StartSubItem (reader);
                        if (griditem == null)
                        {
                            griditem = new SyncMap();
                        }
                        // These are the same key and value decoders as on the sync path. A change
                        // to the map's entry format must be made in both places.
                        READKEY readKey = delegate(global::ProtoBuf.ProtoReader subReader)
                        {
                            subReader.ReadFieldHeader();
                            return subReader.ReadInt32();
                        };
                        READVALUE readValue = delegate(object map, object key, ProtoBuf.ProtoReader subReader)
                        {
                            Dictionary<object, object> mapp = map as Dictionary<object, object>;
                            if (!mapp.ContainsKey(key))
                            {
                                mapp[key] = null;
                            }
                            PlayerEquipGridAllData lVal = mapp[key] as PlayerEquipGridAllData;
                            subReader.ReadFieldHeader();
                            global::ProtoBuf.SubItemToken subItemToken2 = ProtoReader.StartSubItem (subReader);
                            if (lVal == null)
                            {
                                lVal = new PlayerEquipGridAllData();
                            }
                            // Entries are read with Read here too, in line with this mode.
                            lVal.Read(subReader);
                            mapp[key] = lVal;
                            ProtoReader.EndSubItem(subItemToken2, subReader);
                        };
                        griditem.SetReadKeyFun(readKey);
                        griditem.SetReadValueFun(readValue);
                        griditem.Read (reader);
                        ProtoReader.EndSubItem(subItemToken , reader);
                    break;
                    case 4:
                        subItemToken = ProtoReader.StartSubItem (reader);
                        if (body_data == null)
                        {
                            body_data = new PlayerBody();
                        }
                        // body_data is read with Read, so the nested PlayerBody also records
                        // nothing and does not dispatch.
                        body_data.Read (reader);
                        ProtoReader.EndSubItem(subItemToken , reader);
                    break;
                    default:
                        LuaEnv L = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(L.L, L.translator, MsgId);
                        }
                        // ReadFieldItem gets no update set, so unknown fields are stored but not
                        // flagged.
                        LuaProtoUtility.ReadFieldItem(L.L, reader, L.translator, extend, MsgId, fieldNum);
                    break;
                }
            }
		}
		
		/// <summary>
		/// Writes player_id, combat, griditem and body_data in number order. Zero values and null
		/// objects are left out, and extend is not written.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (player_id != default(uint))
			{
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(player_id, writer);
                
			}
			if (combat != default(int))
			{
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(combat, writer);
                
			}
			// griditem is written through its own Write. The delegates installed above only read,
			// so the entry encoding on output is decided inside SyncMap.
			if (griditem != null)
			{
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(griditem, writer);
                griditem.Write(writer); 
                ProtoWriter.EndSubItem(token, writer);
                
			}
			// The nested PlayerBody applies its own default-skipping rules, so only its
			// non-default members appear inside this sub-item.
			if (body_data != null)
			{
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(body_data, writer);
                body_data.Write(writer);
                ProtoWriter.EndSubItem(token, writer);
                
			}
		}
	
}
}
