/*
 * Encodes and decodes a protobuf message holding an int result at field 1 and a repeated list of
 * MentorCardInfoData at field 2. Each list entry is a length-delimited sub-message that reads and
 * writes itself. Read gathers consecutive field-2 entries into list and routes unknown fields to
 * the Lua extend table. Write emits result when it is non-zero, then one framed entry per list
 * element.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = @"MsgResponseGetMentorCardInfoList")]
    public partial class MsgResponseGetMentorCardInfoList : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement), DefaultValue((int)0)]
        public int result;
        /// <summary>
        /// An empty list writes no bytes; Read touches list only when field 2 appears, so a reused
        /// instance keeps its old entries if the input has none.
        /// </summary>
        [ProtoMember(2, Name=@"list", DataFormat = DataFormat.Default)]
        public List<game_common.net_msg.MentorCardInfoData> list = new List<game_common.net_msg.MentorCardInfoData>();
        public MsgResponseGetMentorCardInfoList()
        {
            MsgId = Convert.ToUInt32("2fccd264", 16);
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int key = 0;
            while ((key = reader.ReadFieldHeader()) > 0)
            {
                switch (key)
                {
                    case 1:
                        this.result = reader.ReadInt32();
                        break;
                    case 2:
                        // Keeps the current field number so TryReadFieldHeader continues only
                        // while the next header is another field-2 entry; the loop ends at a
                        // different number or at the end of input.
                        int fieldNumber = reader.FieldNumber;
                        // Drops entries left from earlier use of the object; if field 2 appears
                        // again after some other field, this case runs again and Clear discards
                        // the entries read so far.
                        this.list.Clear();
                        do
                        {
                            // StartSubItem and EndSubItem bracket v.Read so it sees only this
                            // entry's length-prefixed bytes.
                            ProtoBuf.SubItemToken st = ProtoBuf.ProtoReader.StartSubItem(reader);
                            game_common.net_msg.MentorCardInfoData v = new game_common.net_msg.MentorCardInfoData();
                            v.Read(reader);
                            list.Add(v);
                            ProtoBuf.ProtoReader.EndSubItem(st, reader);
                        } while (reader.TryReadFieldHeader(fieldNumber));
                        break;
                    default:
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, key);
                        break;
                }
            }
        }
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.result != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
            }
            if (this.list != null)
            {
                foreach (var item in this.list)
                {
                    // Each element gets its own field-2 header with length-delimited wire type, so
                    // three elements produce three headers and three framed sub-messages.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    ProtoBuf.SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(st, writer);
                }
            }
        }
    }
}
