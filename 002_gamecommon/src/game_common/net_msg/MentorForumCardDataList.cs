using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
	/*  message MentorForumCardDataList {
	repeated MentorForumCardData forum_card_list = 1;
}; */
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MentorForumCardDataList")]
    public class MentorForumCardDataList : Msg
    {

        /// <summary>
        /// Lua table holding fields other than field 1 from the last Read; null when none were
        /// seen.
        /// </summary>
        public LuaTable extend;

        /// <summary>
        /// Starts empty and not null. An empty list writes no bytes, so reading the output back
        /// gives an empty list again.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"forum_card_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MentorForumCardData> forum_card_list = new global::System.Collections.Generic.List<MentorForumCardData>();

        public MentorForumCardDataList()
        {
            // Fixed per-type identifier on the inherited MsgId, passed to LuaProtoUtility along
            // with any unknown field.
            this.MsgId = (uint)1627744683;
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Reset so that unknown fields from an earlier read on this instance do not carry
            // over.
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                int tag;
                ProtoBuf.SubItemToken token;
                MentorForumCardData child;
                LuaEnv luaenv;
                switch (num)
                {
                    case 1:
                        {
                            // Keeps the field number so that TryReadFieldHeader continues only
                            // while the next header is also field 1.
                            tag = reader.FieldNumber;
                            // Clearing happens at the start of each run of field 1, so only the
                            // last contiguous run's cards remain. Example: entries ordered 1, 1,
                            // 7, 1 leave one card.
                            this.forum_card_list.Clear();
                            do
                            {
                                // Limits the reader to this card's length prefix so that the
                                // child's Read stops at the end of the card; EndSubItem below
                                // lifts the limit again.
                                token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                child = new MentorForumCardData();
                                child.Read(reader);
                                this.forum_card_list.Add(child);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            }
                            while (reader.TryReadFieldHeader(tag));

                            break;
                        }
                    default:
                        // Requires a live LuaManager environment, because its state and translator
                        // are used both to create the table and to read the field into it.
                        luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, num);
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // The null check only matters if a caller has set the list to null; otherwise an empty
            // list simply writes nothing.
            if (this.forum_card_list != null)
            {
                using (List<MentorForumCardData>.Enumerator enumerator = this.forum_card_list.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        MentorForumCardData current = enumerator.Current;
                        // Every card gets its own field-1 header with wire type String.
                        // StartSubItem and EndSubItem then surround the card's output with its
                        // byte length, which StartSubItem in Read consumes.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                        SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, writer);
                        current.Write(writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
        }
    }
}
