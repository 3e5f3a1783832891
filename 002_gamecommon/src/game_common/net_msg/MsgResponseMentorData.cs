/*
 * Defines the response to the mentor-data request: a result code, repeated master and disciple
 * records, several int totals and two strings. Read walks the field headers until the input ends.
 * It decodes each repeated entry as a nested SyncMentorMasterData or SyncMentorDiscipleData
 * through that type's own Read inside a sub-item. Write does the reverse, emitting
 * length-delimited sub-items. Scalars equal to 0 or to the empty string are left out on write, and
 * field numbers this class does not know go into the Lua table extend.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using XLua;
using ProtoBuf.Net;

namespace game_common.net_msg
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseMentorData")]
    public  class MsgResponseMentorData : ProtoBuf.Net.Msg 
    {
        /// <summary>
        /// Built lazily by Read from unknown field numbers through LuaProtoUtility; it stays null
        /// when none arrive.
        /// </summary>
        public XLua.LuaTable extend;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result = 0;

        /// <summary>
        /// Each element goes on the wire as its own field-2 entry, not as one packed block, and
        /// Read gathers consecutive entries into this list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"master_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<SyncMentorMasterData> master_list = new List<SyncMentorMasterData>();

        [global::ProtoBuf.ProtoMember(3, Name=@"disciple_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<SyncMentorDiscipleData> disciple_list = new List<SyncMentorDiscipleData>();

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"total_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int total_score = 0;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"history_total_master_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int history_total_master_num = 0;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"history_total_disciple_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int history_total_disciple_num = 0;

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"bill_board", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string bill_board = "";

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"pic_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string pic_url = "";

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"hist_gardener_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int hist_gardener_point = 0;

        public MsgResponseMentorData()
        {
			this.MsgId = (uint)3572559270;
        }
        
        public override void Read(ProtoReader reader)
        {
            // Reset first so that a reused instance does not keep unknown fields from an earlier
            // Read.
            this.extend = null;

            while (true)
            {
				int field = reader.ReadFieldHeader();
				if (field <= 0)
				{
					break;
				}
                switch (field)
                {
                    case 1:
                        result = (int)reader.ReadInt32();
                        break;
                    case 2:
                        // FieldNumber is the number of the header just read (2 here). It is kept
                        // so that TryReadFieldHeader below consumes the next header only if it
                        // repeats that number, which lets one visit to this case read a whole run
                        // of master entries.
                        int depth101 = reader.FieldNumber;
                        // Cleared when a run of field 2 starts, so the list is filled from the
                        // incoming data rather than appended to what the instance held before.
                        this.master_list.Clear();
                        do
                        {
                            // StartSubItem reads the length prefix and limits the reader to that
                            // element. The nested Read therefore stops at the element's end, where
                            // ReadFieldHeader returns zero, and EndSubItem then returns the reader
                            // to this message.
                            ProtoBuf.SubItemToken stoken6012901 = ProtoBuf.ProtoReader.StartSubItem( reader);
                            SyncMentorMasterData newitem6012901 = new SyncMentorMasterData();
                            newitem6012901.Read(reader);
                            this.master_list.Add(newitem6012901);
                            ProtoBuf.ProtoReader.EndSubItem(stoken6012901, reader);
                        }
                        while (reader.TryReadFieldHeader(depth101));
                        break;
                    case 3:
                        // Same run-reading pattern as field 2, applied to the disciple records.
                        int depth102 = reader.FieldNumber;
                        this.disciple_list.Clear();
                        do
                        {
                            ProtoBuf.SubItemToken stoken6012901 = ProtoBuf.ProtoReader.StartSubItem( reader);
                            SyncMentorDiscipleData newitem6012901 = new SyncMentorDiscipleData();
                            newitem6012901.Read(reader);
                            this.disciple_list.Add(newitem6012901);
                            ProtoBuf.ProtoReader.EndSubItem(stoken6012901, reader);
                        }
                        while (reader.TryReadFieldHeader(depth102));
                        break;
                    case 4:
                        total_score = (int)reader.ReadInt32();
                        break;
                    case 5:
                        history_total_master_num = (int)reader.ReadInt32();
                        break;
                    case 6:
                        history_total_disciple_num = (int)reader.ReadInt32();
                        break;
                    case 7:
                        bill_board = reader.ReadString();
                        break;
                    case 8:
                        pic_url = reader.ReadString();
                        break;
                    case 9:
                        hist_gardener_point = (int)reader.ReadInt32();
                        break;
                    default:
                        // Any field number other than 1 to 9 is passed to LuaProtoUtility together
                        // with this message's MsgId, and the value is read into the extend table
                        // created here on first use.
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, field);
                        break;
                }
            }
        }

        public override void Write(ProtoWriter writer)
        {
            
            // A zero result is omitted. For example, result = 5 writes tag byte 0x08 followed by
            // varint 0x05, and a negative value takes ten bytes because WriteInt32 sign-extends it
            // to 64 bits.
            if (result != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(result, writer);
            }
            
            // A null list writes nothing, and so does an empty list, so the reader cannot tell the
            // two apart and gets its initial empty list in either case.
            if (master_list != null)
            {
                foreach (SyncMentorMasterData field_master_list in this.master_list) 
                {
                    // Every element gets its own header with wire type String (tag byte 0x12 for
                    // field 2), because StartSubItem and EndSubItem wrap the element's Write
                    // output in a length prefix.
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    ProtoBuf.SubItemToken stoken = ProtoWriter.StartSubItem(field_master_list, writer);
                    field_master_list.Write(writer);
                    ProtoWriter.EndSubItem(stoken, writer);
                }
            }
            
            if (disciple_list != null)
            {
                foreach (SyncMentorDiscipleData field_disciple_list in this.disciple_list) 
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    ProtoBuf.SubItemToken stoken = ProtoWriter.StartSubItem(field_disciple_list, writer);
                    field_disciple_list.Write(writer);
                    ProtoWriter.EndSubItem(stoken, writer);
                }
            }
            
            if (total_score != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(total_score, writer);
            }
            if (history_total_master_num != 0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(history_total_master_num, writer);
            }
            if (history_total_disciple_num != 0)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32(history_total_disciple_num, writer);
            }
            // Only the exact empty string is skipped. Any other text, including whitespace, is
            // written as a length-prefixed field-7 entry with tag 0x3A.
            if (bill_board != "")
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                ProtoWriter.WriteString(bill_board, writer);
            }   
            if (pic_url != "")
            {
                ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                ProtoWriter.WriteString(pic_url, writer);
            }   
            if (hist_gardener_point != 0)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
                ProtoWriter.WriteInt32(hist_gardener_point, writer);
            }
        }
    }

}
