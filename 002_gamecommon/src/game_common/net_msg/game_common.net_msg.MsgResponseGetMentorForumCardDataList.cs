/*
 * Handles a protobuf message with an int result at field 1 and a repeated field 2 of
 * MentorForumCardData sub-messages. Read collects each run of consecutive field-2 entries by
 * framing the bytes of each entry and letting a new MentorForumCardData read them. Write does the
 * reverse for every element, after writing result when it is non-zero. Unrecognised field numbers
 * go to LuaProtoUtility together with the extend table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = @"MsgResponseGetMentorForumCardDataList")]
    public partial class MsgResponseGetMentorForumCardDataList : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement), DefaultValue((int)0)]
        public int result;
        /// <summary>
        /// A list with no elements emits nothing; since Read clears it only when field 2 is
        /// present, input lacking field 2 leaves an existing list as it was.
        /// </summary>
        [ProtoMember(2, Name=@"list", DataFormat = DataFormat.Default)]
        public List<game_common.net_msg.MentorForumCardData> list = new List<game_common.net_msg.MentorForumCardData>();
        public MsgResponseGetMentorForumCardDataList()
        {
            MsgId = Convert.ToUInt32("47302f44", 16);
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
                        // The number is kept for TryReadFieldHeader, which lets the do-while take
                        // further entries only while they are also field 2; the do-while form
                        // means at least one entry is read once the case is entered.
                        int fieldNumber = reader.FieldNumber;
                        // Clear runs on entering this case, so prior contents are discarded; a
                        // second run of field 2 after another field re-enters the case and clears
                        // again.
                        this.list.Clear();
                        do
                        {
                            // The token limits reading to this entry's length prefix, so v.Read
                            // cannot run into the next field; EndSubItem closes that limit.
                            ProtoBuf.SubItemToken st = ProtoBuf.ProtoReader.StartSubItem(reader);
                            game_common.net_msg.MentorForumCardData v = new game_common.net_msg.MentorForumCardData();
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
                    // Written with length-delimited wire type, one header per element, framed by
                    // StartSubItem and EndSubItem around item.Write.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    ProtoBuf.SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(st, writer);
                }
            }
        }
    }
}
