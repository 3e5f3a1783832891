/*
 * Holds a friend record of 22 fields and decodes it in two ways: Read fills fields plainly, while
 * SyncReadFromStream also adds the name of each field it assigns to mUpdateFieldFlag and then
 * calls DispatchFieldUpdate once at the end. Both loop until the reader reports a header of zero
 * and pass any tag outside 1 to 22 to LuaProtoUtility, which fills the Lua table held in extend.
 * Write encodes tags 1 to 22 in order and skips any field equal to zero or the empty string. Tag
 * numbers in the ProtoMember attributes, both switch statements and Write must stay equal.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;
using Type = ProtoBuf.DataFormat;



namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = @"FriendStruct")]
    public class FriendStruct : SyncObject
    {
        
        public FriendStruct()
		{
			// The same number is passed to MsgFactory.RegCreator in Friend_register and to the Lua
			// helpers for unknown tags, so a change here must be matched there.
			MsgId = 488416306;
		}
        /// <summary>
        /// Unsigned, so it goes through ReadUInt32 and WriteUInt32 as a plain varint and values
        /// above int.MaxValue keep their meaning.
        /// </summary>
        [DefaultValue(default(uint))]
        [ProtoMember(1, IsRequired = false, Name=@"playerid", DataFormat = Type.TwosComplement)]
        public uint playerid = default(uint);
        
        /// <summary>
        /// Starts as the empty string, matching the DefaultValue attribute and the test in Write
        /// that decides whether tag 2 is sent.
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = ProtoBuf.DataFormat.Default)]
        public string name = "";
        
        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name=@"sex", DataFormat = Type.TwosComplement)]
        public int sex = default(int);
        
        [DefaultValue(default(int))]
        [ProtoMember(4, IsRequired = false, Name=@"modelid", DataFormat = Type.TwosComplement)]
        public int modelid = default(int);
        
        [DefaultValue(default(int))]
        [ProtoMember(5, IsRequired = false, Name=@"career", DataFormat = Type.TwosComplement)]
        public int career = default(int);
        
        [DefaultValue(default(int))]
        [ProtoMember(6, IsRequired = false, Name=@"relation", DataFormat = Type.TwosComplement)]
        public int relation = default(int);
        
        [DefaultValue(default(int))]
        [ProtoMember(7, IsRequired = false, Name=@"qinmidu", DataFormat = Type.TwosComplement)]
        public int qinmidu = default(int);
        
        [DefaultValue(default(int))]
        [ProtoMember(8, IsRequired = false, Name=@"sendgifttimes", DataFormat = Type.TwosComplement)]
        public int sendgifttimes = default(int);
        
        [DefaultValue(default(int))]
        [ProtoMember(9, IsRequired = false, Name=@"lvl", DataFormat = Type.TwosComplement)]
        public int lvl = default(int);
        
        [DefaultValue(default(int))]
        [ProtoMember(10, IsRequired = false, Name=@"isonline", DataFormat = Type.TwosComplement)]
        public int isonline = default(int);
        
        [DefaultValue(default(int))]
        [ProtoMember(11, IsRequired = false, Name=@"combat", DataFormat = Type.TwosComplement)]
        public int combat = default(int);
        
        [DefaultValue(default(int))]
        [ProtoMember(12, IsRequired = false, Name=@"day_chat_time", DataFormat = Type.TwosComplement)]
        public int day_chat_time = default(int);
        
        [DefaultValue(default(int))]
        [ProtoMember(13, IsRequired = false, Name=@"group_uid", DataFormat = Type.TwosComplement)]
        public int group_uid = default(int);
        
        [DefaultValue(default(int))]
        [ProtoMember(14, IsRequired = false, Name=@"update_time", DataFormat = Type.TwosComplement)]
        public int update_time = default(int);
        
        [DefaultValue(default(int))]
        [ProtoMember(15, IsRequired = false, Name=@"house_flag", DataFormat = Type.TwosComplement)]
        public int house_flag = default(int);
        
        /// <summary>
        /// Like name, defaults to "" and is sent under tag 16 only when it differs from "".
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(16, IsRequired = false, Name=@"nick_name", DataFormat = ProtoBuf.DataFormat.Default)]
        public string nick_name = "";
        
        [DefaultValue(default(int))]
        [ProtoMember(17, IsRequired = false, Name=@"head_id", DataFormat = Type.TwosComplement)]
        public int head_id = default(int);
        
        [DefaultValue(default(int))]
        [ProtoMember(18, IsRequired = false, Name=@"transfer_level", DataFormat = Type.TwosComplement)]
        public int transfer_level = default(int);
        
        [DefaultValue(default(int))]
        [ProtoMember(19, IsRequired = false, Name=@"wish_data", DataFormat = Type.TwosComplement)]
        public int wish_data = default(int);
        
        [DefaultValue(default(int))]
        [ProtoMember(20, IsRequired = false, Name=@"vip_lv", DataFormat = Type.TwosComplement)]
        public int vip_lv = default(int);
        
        /// <summary>
        /// Unsigned like playerid; read with ReadUInt32 and written with WriteUInt32 so both sides
        /// agree on the encoding.
        /// </summary>
        [DefaultValue(default(uint))]
        [ProtoMember(21, IsRequired = false, Name=@"follow_end_time", DataFormat = Type.TwosComplement)]
        public uint follow_end_time = default(uint);
        
        [DefaultValue(default(uint))]
        [ProtoMember(22, IsRequired = false, Name=@"head_frame", DataFormat = Type.TwosComplement)]
        public uint head_frame = default(uint);

        /// <summary>
        /// Built lazily by the default branch of Read or SyncReadFromStream when a tag outside 1 to
        /// 22 arrives. Read resets it to null on entry but SyncReadFromStream does not, so
        /// successive sync decodes keep adding to the same table.
        /// </summary>
        public LuaTable extend = null;

        /// <summary>
        /// Applies a partial update: only tags present in the stream change fields, and each change
        /// is recorded in mUpdateFieldFlag by field name. A field absent from the stream keeps its
        /// current value and is not recorded.
        /// </summary>
        public override void SyncReadFromStream(ProtoReader reader)
        {
            int fieldId;
            // ReadFieldHeader yields 0 at the end of the input, which ends the loop; each pass
            // handles exactly one field.
            while ((fieldId = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldId)
                {
                    // The recorded string equals the C# field name, so renaming a field calls for
                    // the same change to its string here.
                    case 1: playerid = reader.ReadUInt32(); mUpdateFieldFlag.Add("playerid"); break;
                    case 2: name = reader.ReadString(); mUpdateFieldFlag.Add("name"); break;
                    case 3: sex = reader.ReadInt32(); mUpdateFieldFlag.Add("sex"); break;
                    case 4: modelid = reader.ReadInt32(); mUpdateFieldFlag.Add("modelid"); break;
                    case 5: career = reader.ReadInt32(); mUpdateFieldFlag.Add("career"); break;
                    case 6: relation = reader.ReadInt32(); mUpdateFieldFlag.Add("relation"); break;
                    case 7: qinmidu = reader.ReadInt32(); mUpdateFieldFlag.Add("qinmidu"); break;
                    case 8: sendgifttimes = reader.ReadInt32(); mUpdateFieldFlag.Add("sendgifttimes"); break;
                    case 9: lvl = reader.ReadInt32(); mUpdateFieldFlag.Add("lvl"); break;
                    case 10: isonline = reader.ReadInt32(); mUpdateFieldFlag.Add("isonline"); break;
                    case 11: combat = reader.ReadInt32(); mUpdateFieldFlag.Add("combat"); break;
                    case 12: day_chat_time = reader.ReadInt32(); mUpdateFieldFlag.Add("day_chat_time"); break;
                    case 13: group_uid = reader.ReadInt32(); mUpdateFieldFlag.Add("group_uid"); break;
                    case 14: update_time = reader.ReadInt32(); mUpdateFieldFlag.Add("update_time"); break;
                    case 15: house_flag = reader.ReadInt32(); mUpdateFieldFlag.Add("house_flag"); break;
                    case 16: nick_name = reader.ReadString(); mUpdateFieldFlag.Add("nick_name"); break;
                    case 17: head_id = reader.ReadInt32(); mUpdateFieldFlag.Add("head_id"); break;
                    case 18: transfer_level = reader.ReadInt32(); mUpdateFieldFlag.Add("transfer_level"); break;
                    case 19: wish_data = reader.ReadInt32(); mUpdateFieldFlag.Add("wish_data"); break;
                    case 20: vip_lv = reader.ReadInt32(); mUpdateFieldFlag.Add("vip_lv"); break;
                    case 21: follow_end_time = reader.ReadUInt32(); mUpdateFieldFlag.Add("follow_end_time"); break;
                    case 22: head_frame = reader.ReadUInt32(); mUpdateFieldFlag.Add("head_frame"); break;
                    default:
                        // The Lua environment is fetched only when an unknown tag shows up, so a
                        // stream carrying just tags 1 to 22 never touches it.
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						// Because extend is not reset on entry here, this check can reuse a table
						// left by an earlier decode.
						if(extend == null)
							extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
						// Unlike the ReadFieldItem call in Read, this variant also receives
						// mUpdateFieldFlag.
						LuaProtoUtility.SyncReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, fieldId, mUpdateFieldFlag);
						break;
                }
            }
            // Runs once after the loop, so every field in the stream is already assigned when it
            // is called, rather than after each field.
            DispatchFieldUpdate();
        }

        /// <summary>
        /// Plain decode without change tracking: nothing is added to mUpdateFieldFlag and
        /// DispatchFieldUpdate is not called. Fields missing from the input keep their previous
        /// values.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            // Dropping the old table means unknown tags from an earlier message on this instance
            // are not carried over.
            extend = null;
			int fieldId;
            while ((fieldId = reader.ReadFieldHeader()) > 0)
            {
                
                switch (fieldId)
                {
                    case 1:playerid = reader.ReadUInt32(); break;
                    case 2:name = reader.ReadString(); break;
                    case 3:sex = reader.ReadInt32(); break;
                    case 4:modelid = reader.ReadInt32(); break;
                    case 5:career = reader.ReadInt32(); break;
                    case 6:relation = reader.ReadInt32(); break;
                    case 7:qinmidu = reader.ReadInt32(); break;
                    case 8:sendgifttimes = reader.ReadInt32(); break;
                    case 9:lvl = reader.ReadInt32(); break;
                    case 10:isonline = reader.ReadInt32(); break;
                    case 11:combat = reader.ReadInt32(); break;
                    case 12:day_chat_time = reader.ReadInt32(); break;
                    case 13:group_uid = reader.ReadInt32(); break;
                    case 14:update_time = reader.ReadInt32(); break;
                    case 15:house_flag = reader.ReadInt32(); break;
                    case 16:nick_name = reader.ReadString(); break;
                    case 17:head_id = reader.ReadInt32(); break;
                    case 18:transfer_level = reader.ReadInt32(); break;
                    case 19:wish_data = reader.ReadInt32(); break;
                    case 20:vip_lv = reader.ReadInt32(); break;
                    case 21:follow_end_time = reader.ReadUInt32(); break;
                    case 22:head_frame = reader.ReadUInt32(); break;
                    default:
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						if(extend == null)
							extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
						// All unknown tags in one Read land in the same table, created for the
						// first of them.
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, fieldId);
						break;
                }
            }
            
        }

        

        /// <summary>
        /// Emits tags in ascending order 1 to 22, each guarded by a test against its default, so an
        /// all-default record writes no bytes.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            
            // Integer fields use Variant wire type; a negative int passed to WriteInt32 takes ten
            // bytes, as protobuf int32 encoding requires.
            if(playerid != default(uint))
            {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(playerid, writer);
            }
            // Strings use the length-delimited String wire type; an empty name is never sent, and
            // a decoder of this output then keeps its existing name.
            if(name != "")
            {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(name, writer);
            }
            if(sex != default(int))
            {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(sex, writer);
            }
            if(modelid != default(int))
            {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(modelid, writer);
            }
            if(career != default(int))
            {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(career, writer);
            }
            if(relation != default(int))
            {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(relation, writer);
            }
            if(qinmidu != default(int))
            {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(qinmidu, writer);
            }
            if(sendgifttimes != default(int))
            {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteInt32(sendgifttimes, writer);
            }
            if(lvl != default(int))
            {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            ProtoWriter.WriteInt32(lvl, writer);
            }
            // A field set back to 0 is omitted: if isonline goes from 1 to 0, a receiver decoding
            // this output with SyncReadFromStream keeps 1 and records no change for it.
            if(isonline != default(int))
            {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
            ProtoWriter.WriteInt32(isonline, writer);
            }
            if(combat != default(int))
            {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
            ProtoWriter.WriteInt32(combat, writer);
            }
            if(day_chat_time != default(int))
            {
            ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
            ProtoWriter.WriteInt32(day_chat_time, writer);
            }
            if(group_uid != default(int))
            {
            ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
            ProtoWriter.WriteInt32(group_uid, writer);
            }
            if(update_time != default(int))
            {
            ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
            ProtoWriter.WriteInt32(update_time, writer);
            }
            if(house_flag != default(int))
            {
            ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
            ProtoWriter.WriteInt32(house_flag, writer);
            }
            if(nick_name != "")
            {
            ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
            ProtoWriter.WriteString(nick_name, writer);
            }
            if(head_id != default(int))
            {
            ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
            ProtoWriter.WriteInt32(head_id, writer);
            }
            if(transfer_level != default(int))
            {
            ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
            ProtoWriter.WriteInt32(transfer_level, writer);
            }
            if(wish_data != default(int))
            {
            ProtoWriter.WriteFieldHeader(19, WireType.Variant, writer);
            ProtoWriter.WriteInt32(wish_data, writer);
            }
            if(vip_lv != default(int))
            {
            ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer);
            ProtoWriter.WriteInt32(vip_lv, writer);
            }
            // Compared with the uint default and written with WriteUInt32 to match ReadUInt32 on
            // the read side.
            if(follow_end_time != default(uint))
            {
            ProtoWriter.WriteFieldHeader(21, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(follow_end_time, writer);
            }
            // head_frame is the last tag written; the contents of extend are not emitted by Write.
            if(head_frame != default(uint))
            {
            ProtoWriter.WriteFieldHeader(22, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(head_frame, writer);
            }
        }

    }
}
